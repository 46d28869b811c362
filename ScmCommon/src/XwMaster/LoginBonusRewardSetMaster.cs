/*
 * Loads login bonus reward set rows, indexes them by ID and also groups them by login bonus ID.
 * Each group is sorted by ascending Order after the whole file is read. TryGetMasterDataList hands
 * out the group for one login bonus. ReadMasterData must run first, and a repeated ID stops the
 * load with an exception.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class LoginBonusRewardSetMaster : ScmMaster<LoginBonusRewardSetMasterData>
    {
		/** Singleton object. */
        private static readonly LoginBonusRewardSetMaster instance = new LoginBonusRewardSetMaster();

        /** Get an instance of this master. */
        public static LoginBonusRewardSetMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_login_bonus_reward_sets.csv"; } }


        /// <summary>
        /// Rows grouped by login bonus ID; cleared on each read.
        /// </summary>
        Dictionary<int, List<LoginBonusRewardSetMasterData>> loginBonusIdDic = new Dictionary<int, List<LoginBonusRewardSetMasterData>>();

        private LoginBonusRewardSetMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, LoginBonusRewardSetMasterData> createMasterData()
        {
            return new Dictionary<int, LoginBonusRewardSetMasterData>();
        }

        /** Read master data from csv file into memory. */
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Emptied along with the ID dictionary; if the CSV conversion fails, both stay empty.
            loginBonusIdDic.Clear();

            Dictionary<int, string[]> rows;
            if (Utility.ConvertCSVToDictionary(filePath, out rows))
            {
                foreach (var row in rows.Values)
                {
                    var data = new LoginBonusRewardSetMasterData(row);

                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Only the ID dictionary can throw, on a duplicate ID; the message appends
                        // that ID.
                        throw new ArgumentException("LoginBonusRewardSetMasterData Key overlaps." + data.ID, e);
                    }
                }

                // Sorted only after every row is in, since rows are added in parsed order.
                foreach (var list in loginBonusIdDic.Values)
                {
                    list.Sort((a, b) => { return (a.Order - b.Order); });
                }

                return true;
            }
            return false;
        }

        private void addMasterData(LoginBonusRewardSetMasterData data)
        {
            masterData.Add(data.ID, data);

            List<LoginBonusRewardSetMasterData> list;
            if (!loginBonusIdDic.TryGetValue(data.LoginBonusId, out list))
            {
                list = new List<LoginBonusRewardSetMasterData>();
                loginBonusIdDic.Add(data.LoginBonusId, list);
            }

            list.Add(data);
        }

        /// <summary>
        /// On a hit the cached list itself is returned, so changes a caller makes show up in later
        /// lookups. On a miss a new empty list comes back with false, so callers can iterate
        /// without a null check.
        /// </summary>
        public bool TryGetMasterDataList(int loginBonusId, out List<LoginBonusRewardSetMasterData> list)
        {
            if (loginBonusIdDic.TryGetValue(loginBonusId, out list))
            {
                return true;
            }

            list = new List<LoginBonusRewardSetMasterData>();
            return false;
        }
    }
}
