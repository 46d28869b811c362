/*
 * Loads reward item rows, indexes them by ID and groups them by reward item group. Each group is
 * then sorted by ascending Probability with ID as tie-break, and any group whose probabilities add
 * up to more than Cmn.PERMYRIAD is rejected. TryGetRandomMasterData picks a row from a group by
 * walking its running probability total against a value supplied by the caller. ReadMasterData
 * must succeed before any lookup, and the group cache is emptied on each call.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class RewardItemMaster : ScmMaster<RewardItemMasterData>
    {
		/** Singleton object. */
        private static readonly RewardItemMaster instance = new RewardItemMaster();

        /** Get an instance of this master. */
        public static RewardItemMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_reward_items.csv"; } }

        /// <summary>
        /// Rows grouped by reward item group; cleared on each read.
        /// </summary>
        private Dictionary<int, List<RewardItemMasterData>> rewardItemGroupDic = new Dictionary<int, List<RewardItemMasterData>>();

        private RewardItemMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, RewardItemMasterData> createMasterData()
        {
            return new Dictionary<int, RewardItemMasterData>();
        }


        /** Read master data from csv file into memory. */
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            rewardItemGroupDic.Clear();

            Dictionary<int, string[]> rows;
            if (Utility.ConvertCSVToDictionary(filePath, out rows))
            {
                foreach (var row in rows.Values)
                {
                    var data = new RewardItemMasterData(row);

                    addMasterData(data);
                }

                // Runs after every row is grouped, so the sort and the total both see complete
                // groups.
                foreach (var groupPair in rewardItemGroupDic)
                {
                    groupPair.Value.Sort((a, b) =>
                    {
                        // Tie-breaking on ID gives a fixed order for rows with equal probability,
                        // which keeps TryGetRandomMasterData repeatable for the same value.
                        int compare = a.Probability - b.Probability;
                        if (compare == 0)
                        {
                            compare = a.ID - b.ID;
                        }
                        return compare;
                    });

                    int total = 0;
                    foreach (var item in groupPair.Value)
                    {
                        total += item.Probability;
                    }

                    // A total below Cmn.PERMYRIAD is allowed, which leaves the values above the
                    // total matching no row.
                    if (total > Cmn.PERMYRIAD)
                    {
                        throw new Exception("Invalid total probability. GroupId="
                                            + groupPair.Key + " Total=" + total);
                    }
                }

                return true;
            }

            return false;
        }

        private void addMasterData(RewardItemMasterData data)
        {
            try
            {
                masterData.Add(data.ID, data);
            }
            catch (ArgumentException e)
            {
                // Only the ID dictionary can throw; the group list is guarded by TryGetValue.
                throw new ArgumentException("RewardItemMasterData Key overlaps." + data.ID, e);
            }

            List<RewardItemMasterData> list;
            if (!rewardItemGroupDic.TryGetValue(data.RewardItemGroupId, out list))
            {
                list = new List<RewardItemMasterData>();
                rewardItemGroupDic.Add(data.RewardItemGroupId, list);
            }

            list.Add(data);
        }

        public bool TryGetMasterDataListByGroupId(int rewardItemGroupId, out List<RewardItemMasterData> list)
        {
            if (rewardItemGroupDic.TryGetValue(rewardItemGroupId, out list))
            {
                return true;
            }
            list = new List<RewardItemMasterData>();
            return false;
        }

        /// <summary>
        /// Adds each row's probability in sorted order and returns the first row whose running sum
        /// is not below the value. For probabilities 100 and 200, value 150 skips the first row
        /// (sum 100) and picks the second (sum 300), and a value of 0 or less picks the first. A
        /// value above the group's total, or an unknown group, gives false and null.
        /// </summary>
        public bool TryGetRandomMasterData(int rewardItemGroupId, int value, out RewardItemMasterData data)
        {
            List<RewardItemMasterData> list;
            if (TryGetMasterDataListByGroupId(rewardItemGroupId, out list))
            {
                int probSum = 0;
                foreach (var item in list)
                {
                    probSum += item.Probability;
                    if (value <= probSum)
                    {
                        data = item;
                        return true;
                    }
                }
            }
            data = null;
            return false;
        }

        /// <summary>
        /// True only for groups with at least one row, since a group is created only when a row is
        /// added to it.
        /// </summary>
        public bool IsValidRewardItemGroupId(int rewardItemGroupId)
        {
            return rewardItemGroupDic.ContainsKey(rewardItemGroupId);
        }

        /// <summary>
        /// Counts the rows in a group, returning 0 for an unknown group.
        /// </summary>
        public int GetNumOfRewardItem(int rewardItemGroupId)
        {
            if (rewardItemGroupDic.ContainsKey(rewardItemGroupId))
            {
                return rewardItemGroupDic[rewardItemGroupId].Count;
            }
            return 0;
        }
    }
}
