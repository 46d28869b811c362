/*
 * Builds one skill display name row: an integer ID from cell 0 and the name from cell 1 of a
 * master CSV line. A non-numeric ID becomes 0. A row with fewer than two cells is rethrown with
 * its first cell in the message.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One skill display name row, keyed by skill ID.
    /// </summary>
    public class SkillDisplayNameMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            ID = 0,
            Name,
        }

        private readonly int id;
        private readonly string name;

        public int ID { get { return this.id; } }
        public string Name { get { return this.name; } }

        public SkillDisplayNameMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                // The name is stored as written, without trimming and without turning "\n" escapes
                // into line breaks. Because rows split at every comma, a name like "A,B" keeps
                // only "A".
                this.name = masterData[(byte)(Column.Name)];
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" SkillDisplayNameMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillDisplayNameMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" SkillDisplayNameMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" SkillDisplayNameMasterData : Empty", e);
                }
            }
        }
    }
}
