/*
 * Singleton master for achievement category rows, keyed by int ID and named by the file
 * xw_achievement_categories.csv. Beyond the file name and an empty dictionary, all its behaviour
 * comes from ScmMaster.
 */
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class AchievementCategoryMaster : Master.ScmMaster<AchievementCategoryMasterData>
    {
        private static readonly AchievementCategoryMaster instance = new AchievementCategoryMaster();

        public override string Filename { get { return "xw_achievement_categories.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AchievementCategoryMaster Instance { get { return instance; } }

        /// <summary>
        /// Private, so the static instance is the only object of this type.
        /// </summary>
        private AchievementCategoryMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, AchievementCategoryMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementCategoryMasterData>();
        }
    }
}
