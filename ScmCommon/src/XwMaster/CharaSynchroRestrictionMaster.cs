/*
 * Singleton master for synchro restriction rows, kept both by ID and in a list sorted by
 * TotalBonus in ascending order. A lookup by total bonus walks that list and returns the first row
 * whose TotalBonus is at least the given value. The sorted order is therefore what makes the
 * lookup correct.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class CharaSynchroRestrictionMaster : Master.ScmMaster<CharaSynchroRestrictionMasterData>
    {
        private static readonly CharaSynchroRestrictionMaster instance = new CharaSynchroRestrictionMaster();

        public override string Filename { get { return "xw_character_synchro_restrictions.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static CharaSynchroRestrictionMaster Instance { get { return instance; } }

        /// <summary>
        /// An instance field that is cleared on each load. It stays unsorted until every row has
        /// been added, because the sort runs only on the success path.
        /// </summary>
        private List<CharaSynchroRestrictionMasterData> masterDataList =new List<CharaSynchroRestrictionMasterData>();

        private CharaSynchroRestrictionMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, CharaSynchroRestrictionMasterData> createMasterData()
        {
            return new Dictionary<int, CharaSynchroRestrictionMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            masterDataList.Clear();

            Dictionary<int, string[]> masterDataCSVDic;
            if (Utility.ConvertCSVToDictionary(filePath, out masterDataCSVDic))
            {
                foreach (var row in masterDataCSVDic.Values)
                {
                    var data = new CharaSynchroRestrictionMasterData(row);
                    try
                    {
                        // A duplicate ID throws before the list add, so the list holds each row
                        // once.
                        masterData.Add(data.ID, data);
                        masterDataList.Add(data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            typeof(CharaRankMasterData) + " Rank=" + data.Rank + " overlaped.",
                            e);
                    }
                }
                // Sorts by TotalBonus in ascending order. List.Sort is not stable, so rows that
                // share a TotalBonus have no fixed order between them.
                masterDataList.Sort(
                    (CharaSynchroRestrictionMasterData a, CharaSynchroRestrictionMasterData b) =>
                    {
                        return (a.TotalBonus - b.TotalBonus);
                    });
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the smallest threshold that is not below totalBonus. Example: with thresholds 10,
        /// 20 and 30, an input of 15 gives the 20 row, 30 gives the 30 row, and 31 gives false with
        /// null. Before any successful load the list is empty, so the result is false.
        /// </summary>
        public bool TryGetMasterDataByTotalBonus(int totalBonus,out CharaSynchroRestrictionMasterData data)
        {
            foreach(var d in masterDataList)
            {
                if(totalBonus<=d.TotalBonus)
                {
                    data = d;
                    return true;
                }
            }
            data = null;
            return false;
        }
    }
}
