namespace Scm.Common.Master
{
    /// <summary>
    /// One skill cast marker row, tied to a skill bullet. Its columns are the skill marker
    /// columns of SkillAimingMarkerMasterData.
    /// </summary>
    public class SkillCastMarkerMasterData : SkillAimingMarkerMasterData
    {
        public SkillCastMarkerMasterData(string[] masterData) : base(masterData)
        {
        }
    }
}
