/*
 * Singleton master for achievement rows, keyed by int ID and named by the file
 * xw_achievements.csv. The only code it adds to ScmMaster supplies the file name and an empty
 * dictionary.
 */
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class AchievementMaster : Master.ScmMaster<AchievementMasterData>
    {
        private static readonly AchievementMaster instance = new AchievementMaster();

        public override string Filename { get { return "xw_achievements.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AchievementMaster Instance { get { return instance; } }

        /// <summary>
        /// Private, so Instance is the only way to reach it.
        /// </summary>
        private AchievementMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, AchievementMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementMasterData>();
        }
    }
}
