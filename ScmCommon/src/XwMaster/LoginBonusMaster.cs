/*
 * Loads login bonus campaign rows, drops those flagged as disabled, and groups the rest by group
 * ID, sorting each group by ascending Order once all rows are read. TryGetFirstMasterData gives
 * the lowest-ordered campaign of a group. TryGetNextMasterData steps to the following one and
 * wraps back to the first after the last. The group cache is rebuilt on every ReadMasterData call,
 * which must come before any lookup.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class LoginBonusMaster : ScmMaster<LoginBonusMasterData>
    {
		/** Singleton object. */
        private static readonly LoginBonusMaster instance = new LoginBonusMaster();

        /** Get an instance of this master. */
        public static LoginBonusMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_login_bonuses.csv"; } }


        /** プレーヤーが所属するグループごとに、プレーヤーが現在参加中のキャンペーンを探するためのキャッシュ */
        Dictionary<int, List<LoginBonusMasterData>> groupedDic = new Dictionary<int, List<LoginBonusMasterData>>();

        private LoginBonusMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, LoginBonusMasterData> createMasterData()
        {
            return new Dictionary<int, LoginBonusMasterData>();
        }

        /** Read master data from csv file into memory. */
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Cleared along with the ID dictionary so that a reload does not mix in campaigns from
            // a previous file.
            groupedDic.Clear();

            Dictionary<int, string[]> rows;
            if (Utility.ConvertCSVToDictionary(filePath, out rows))
            {
                foreach (var row in rows.Values)
                {
                    var data = new LoginBonusMasterData(row);

                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Only the ID dictionary can throw here, when two enabled rows share an
                        // ID; the group list is added to only after a TryGetValue check.
                        throw new ArgumentException("LoginBonusMasterData Key overlaps." + data.ID, e);
                    }
                }

                // Sorting waits until every row is added, because rows arrive in the order of the
                // parsed CSV rows, not by Order.
                foreach (var list in groupedDic.Values)
                {
                    list.Sort((a, b) => { return (a.Order - b.Order); });
                }

                return true;
            }
            return false;
        }

        private void addMasterData(LoginBonusMasterData data)
        { 
            //無効なキャンペーンは読み込まない
            if(data.DisableFlag == true)
            {
                return;
            }

            // Reached only for enabled rows, so duplicate IDs among disabled rows are never
            // checked.
            masterData.Add(data.ID, data);

            List<LoginBonusMasterData> list;
            if (!groupedDic.TryGetValue(data.GroupId, out list))
            {
                list = new List<LoginBonusMasterData>();
                groupedDic.Add(data.GroupId, list);
            }

            list.Add(data);
        }

        /// <summary>
        /// Relies on the sort done at the end of ReadMasterData, so the first element is the
        /// campaign with the lowest Order in the group.
        /// </summary>
        public bool TryGetFirstMasterData( int group, out LoginBonusMasterData data)
        {
            List<LoginBonusMasterData> list;
            if (groupedDic.TryGetValue(group, out list))
            {
                if (list.Count > 0)
                {
                    data = list[0];
                    return true;
                }
            }
            data = null;
            return false;
        }

        /// <summary>
        /// Returns the first campaign in the sorted group whose Order exceeds currentOrder; if none
        /// does, it wraps to the first. For Orders 1, 3 and 5, currentOrder 3 gives 5 and
        /// currentOrder 5 gives 1. An unknown or empty group gives false with data set to null.
        /// </summary>
        public bool TryGetNextMasterData(int group, int currentOrder, out LoginBonusMasterData data)
        {
            List<LoginBonusMasterData> list;
            if (groupedDic.TryGetValue(group, out list))
            {
                if (list.Count > 0)
                {
                    foreach (var d in list)
                    {
                        if (d.Order > currentOrder)
                        {
                            data = d;
                            return true;
                        }
                    }

                    data = list[0];
                    return true;
                }
            }
            data = null;
            return false;
        }
    }
}
