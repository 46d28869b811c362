/*
 * Builds one row pairing a skill ID with a bullet ID, read together with the row's own ID from
 * cells 0 to 2 of a master CSV line. Each cell parses through Utility.TryParseInt, so an
 * unreadable cell gives 0 instead of an exception.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One row pairing a skill with a bullet it fires.
    /// </summary>
    public class SkillBulletSetMasterData : IScmMasterData
    {
        /// <summary>
        /// Values are cell indices: ID is 0, SkillID 1 and BulletID 2. Reordering the members
        /// changes which cell fills each field.
        /// </summary>
        private enum Column : byte
        {
            ID = 0,
            SkillID,
            BulletID,
        }

        private readonly int id;
        private readonly int skillId;
        private readonly int bulletId;

        public int ID { get { return this.id; } }
        public int SkillID { get { return this.skillId; } }
        public int BulletID { get { return this.bulletId; } }

        public SkillBulletSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.skillId = Utility.TryParseInt(masterData[(byte)(Column.SkillID)], 0);
                this.bulletId = Utility.TryParseInt(masterData[(byte)(Column.BulletID)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // A row such as "5,7" lacks the bullet cell and is rethrown as "
                // SkillBulletSetMasterData:Num Of Column Error 5", keeping the original exception
                // as the inner exception.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletSetMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletSetMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" SkillBulletSetMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" SkillBulletSetMasterData : Empty", e);
                }
            }
        }
    }
}
