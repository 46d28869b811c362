/*
 * Builds one gravity field row of a skill from a master CSV line: the row's ID from cell 0 and the
 * skill ID from cell 1. Both go through Utility.TryParseInt, so an unreadable cell gives 0.
 * Several rows may share one skill ID, since nothing here checks uniqueness.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One gravity field row of a skill.
    /// </summary>
    public class SkillGravitySetMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            ID = 0,
            SkillID,
        }

        private readonly int id;
        private readonly int skillId;

        public int ID { get { return this.id; } }
        public int SkillID { get { return this.skillId; } }

        public SkillGravitySetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                // A row with only an ID cell throws here. The catch below rethrows it with that ID
                // in the message, for example " SkillGravitySetMasterData:Num Of Column Error 3".
                this.skillId = Utility.TryParseInt(masterData[(byte)(Column.SkillID)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" SkillGravitySetMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillGravitySetMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" SkillGravitySetMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" SkillGravitySetMasterData : Empty", e);
                }
            }
        }
    }
}
