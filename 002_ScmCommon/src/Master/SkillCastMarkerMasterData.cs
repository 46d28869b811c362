namespace Scm.Common.Master
{
    /// <summary>
    /// One skill cast marker row, tied to a skill bullet.
    /// </summary>
    public class SkillCastMarkerMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            ID = 0,
            SkillBulletID,
        }

        private readonly int id;
        private readonly int skillBulletId;

        public int ID { get { return this.id; } }
        public int SkillBulletID { get { return this.skillBulletId; } }

        public SkillCastMarkerMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.skillBulletId = Utility.TryParseInt(masterData[(byte)(Column.SkillBulletID)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" SkillCastMarkerMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillCastMarkerMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" SkillCastMarkerMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" SkillCastMarkerMasterData : Empty", e);
                }
            }
        }
    }
}
