/*
 * Loads transport position rows for battlefield layouts into one shared instance and indexes them
 * both by row ID and by BattleFieldLayoutID. ReadMasterData rebuilds both maps and throws on any
 * row whose layout ID or row ID repeats, so each layout has at most one row.
 * TryGetMasterDataByBattleFieldLayoutId answers lookups and falls back to a default row when a
 * layout has none.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public sealed class BattleFieldLayoutTransportPositionMaster : ScmMaster<BattleFieldLayoutTransportPositionMasterData>
    {
        public override string Filename
        {
            get
            {
                return "battle_field_layout_transport_positions.csv";
            }
        }

        public static BattleFieldLayoutTransportPositionMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Holds one row per layout; a second row for the same BattleFieldLayoutID makes
        /// ReadMasterData throw.
        /// </summary>
        private Dictionary<int, BattleFieldLayoutTransportPositionMasterData> layoutIdMasterData = new Dictionary<int, BattleFieldLayoutTransportPositionMasterData>();

        private BattleFieldLayoutTransportPositionMaster() { }

        private static readonly BattleFieldLayoutTransportPositionMaster instance = new BattleFieldLayoutTransportPositionMaster();

        protected override Dictionary<int, BattleFieldLayoutTransportPositionMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutTransportPositionMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            layoutIdMasterData.Clear();

            Dictionary<int, string[]> stringArrayDic;
            if (Utility.ConvertCSVToDictionary(filePath, out stringArrayDic))
            {
                // 各データにする
                foreach (string[] strArr in stringArrayDic.Values)
                {
                    BattleFieldLayoutTransportPositionMasterData newData = new BattleFieldLayoutTransportPositionMasterData(strArr);

                    // The layout key is added first, so a row whose ID repeats is already in
                    // layoutIdMasterData when the ID-keyed add throws. No row is skipped, so every
                    // parsed row is indexed.
                    try
                    {
                        layoutIdMasterData.Add(newData.BattleFieldLayoutID, newData);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(BattleFieldLayoutTransportPositionMasterData) + "BattleFieldLayoutID Key overlaps." + newData.BattleFieldLayoutID, e);
                    }

                    try
                    {
                        masterData.Add(newData.ID, newData);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(BattleFieldLayoutTransportPositionMasterData) + " ID Key overlaps." + newData.ID, e);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// バトルフィールドレイアウトIDからマスタデータを取得
        /// </summary>
        public bool TryGetMasterDataByBattleFieldLayoutId(int battleFieldLayoutID, out BattleFieldLayoutTransportPositionMasterData data)
        {
            if (layoutIdMasterData.TryGetValue(battleFieldLayoutID, out data))
            {
                return true;
            }
            else
            {
                // On a miss, data is set to DefaultBattleFieldLayoutTransportPositionMasterData
                // instead of null, and the method still returns false so callers can tell the two
                // cases apart.
                data = BattleFieldLayoutTransportPositionMasterData.DefaultBattleFieldLayoutTransportPositionMasterData;
                return false;
            }
        }
    }
}
