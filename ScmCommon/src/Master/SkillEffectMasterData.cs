/*
 * Builds one skill effect row holding only the integer ID from cell 0 of a master CSV line; any
 * later cells are ignored. A non-numeric ID becomes 0 rather than throwing.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One skill effect row.
    /// </summary>
    public class SkillEffectMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            ID = 0,
        }

        private readonly int id;

        public int ID { get { return this.id; } }

        public SkillEffectMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // A row with at least one cell names that cell in the rethrown message. A
                // zero-length row can only report Empty, since it has no cell to show.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" SkillEffectMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillEffectMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" SkillEffectMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" SkillEffectMasterData : Empty", e);
                }
            }
        }
    }
}
