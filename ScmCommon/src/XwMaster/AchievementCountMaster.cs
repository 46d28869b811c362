/*
 * Singleton master for achievement count rows. Each load fills two collections: an ID dictionary
 * for lookups, and a list that keeps the rows in the order the parsed CSV dictionary gives them. A
 * duplicate ID stops the load with an ArgumentException whose message ends in that ID.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class AchievementCountMaster : Master.ScmMaster<AchievementCountMasterData>
    {
        private static readonly AchievementCountMaster instance = new AchievementCountMaster();

        public override string Filename { get { return "xw_achievement_counts.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AchievementCountMaster Instance { get { return instance; } }

        /// <summary>
        /// Filled alongside masterData in ReadMasterData; both are emptied first, so a reload never
        /// mixes old and new rows.
        /// </summary>
        private readonly List<AchievementCountMasterData> list = new List<AchievementCountMasterData>();
        /// <summary>
        /// Returns the live list, not a copy, so a caller who changes it changes the master's
        /// contents.
        /// </summary>
        public List<AchievementCountMasterData> List { get { return list; } }

        private AchievementCountMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, AchievementCountMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementCountMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // Puts a fresh dictionary in the field, so anyone still holding the previous one keeps
            // the old rows.
            masterData = createMasterData();
            masterData.Clear();
            list.Clear();

            Dictionary<int, string[]> masterDataCSVDic;
            if (Utility.ConvertCSVToDictionary(filePath, out masterDataCSVDic))
            {
                foreach (var row in masterDataCSVDic.Values)
                {
                    var data = new AchievementCountMasterData(row);
                    try
                    {
                        // The dictionary add runs first. A duplicate ID throws here before
                        // list.Add, so the list never holds a row twice, but rows read before the
                        // duplicate stay loaded.
                        masterData.Add(data.ID, data);
                        list.Add(data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            "AchievementCountMasterData Key overlaps." + data.ID,
                            e);
                    }
                }
                return true;
            }
            else
            {
                // Both collections were already cleared, so a failed conversion leaves the master
                // empty.
                return false;
            }
        }
    }
}
