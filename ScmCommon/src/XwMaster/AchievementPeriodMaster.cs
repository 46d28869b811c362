/*
 * Singleton master for achievement period rows, keyed by int ID and named by the file
 * xw_achievement_periods.csv. Everything beyond the file name and a new empty dictionary comes
 * from ScmMaster.
 */
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class AchievementPeriodMaster : Master.ScmMaster<AchievementPeriodMasterData>
    {
        private static readonly AchievementPeriodMaster instance = new AchievementPeriodMaster();

        public override string Filename { get { return "xw_achievement_periods.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AchievementPeriodMaster Instance { get { return instance; } }

        /// <summary>
        /// Private, so the static instance is the only object of this type.
        /// </summary>
        private AchievementPeriodMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, AchievementPeriodMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementPeriodMasterData>();
        }
    }
}
