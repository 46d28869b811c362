/*
 * Singleton master for achievement item-set rows. Each row is stored by its own ID and also
 * grouped under its AchievementId, so all the sets of one achievement can be fetched together.
 * Every load clears both indexes first. A duplicate ID ends the load with an ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class AchievementItemSetMaster : Master.ScmMaster<AchievementItemSetMasterData>
    {
        private static readonly AchievementItemSetMaster instance = new AchievementItemSetMaster();
        /// <summary>
        /// Static, and shared across loads. Each list holds the rows of one AchievementId in the
        /// order they were added.
        /// </summary>
        private static Dictionary<int, List<AchievementItemSetMasterData>> masterDataListDic = new Dictionary<int, List<AchievementItemSetMasterData>>();

        public override string Filename { get { return "xw_achievement_item_sets.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AchievementItemSetMaster Instance { get { return instance; } }

        private AchievementItemSetMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, AchievementItemSetMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementItemSetMasterData>();
        }
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            masterDataListDic.Clear();

            Dictionary<int, string[]> masterDataCSVDic;
            if (Utility.ConvertCSVToDictionary(filePath, out masterDataCSVDic))
            {
                foreach (var row in masterDataCSVDic.Values)
                {
                    var data = new AchievementItemSetMasterData(row);
                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            "AchievementItemSetMasterData Key overlaps." + data.ID,
                            e);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool addMasterData(AchievementItemSetMasterData data)
        {
            // The ID add comes first, so a duplicate ID throws before the row reaches any group.
            // Example: rows ID 1 (achievement 10), ID 2 (achievement 10) and ID 3 (achievement 20)
            // give {10: [1, 2], 20: [3]}.
            masterData.Add(data.ID, data);
            List<AchievementItemSetMasterData> masterDataList;
            // A group's list is created the first time its AchievementId is seen.
            if (!masterDataListDic.TryGetValue(data.AchievementId, out masterDataList))
            {
                masterDataList = new List<AchievementItemSetMasterData>();
                masterDataListDic.Add(data.AchievementId, masterDataList);
            }
            masterDataList.Add(data);
            return true;
        }

        public bool TryGetMasterDataList(int achievementId, out List<AchievementItemSetMasterData> masterDataList)
        {
            // A hit hands back the stored list itself, so changing it changes the index.
            if (masterDataListDic.TryGetValue(achievementId, out masterDataList))
            {
                return true;
            }
            else
            {
                // A miss still returns an empty list along with false, so callers can loop over
                // the result without a null check.
                masterDataList = new List<AchievementItemSetMasterData>();
                return false;
            }
        }
    }
}
