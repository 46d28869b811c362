/*
 * Loads battle_field_item_points.csv through the shared ScmMaster reader and then groups the
 * loaded rows by BattleFieldId. A field's item points are then found with one dictionary lookup
 * instead of a scan. Until ReadMasterData succeeds, GetItemPointsByFieldId returns only empty
 * lists.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public class BattleFieldItemPointMaster : ScmMaster<BattleFieldItemPointMasterData>
    {
        // singletonで利用するため。
        #region instance

        private static BattleFieldItemPointMaster instance = new BattleFieldItemPointMaster();

        public static BattleFieldItemPointMaster Instance { get { return instance; } }

        #endregion

        // ファイル名。
        public override string Filename { get { return "battle_field_item_points.csv"; } }

        // 戦場ごとのデータテーブル。
        Dictionary<int, List<BattleFieldItemPointMasterData>> battleFieldItemPointTable =
            new Dictionary<int, List<BattleFieldItemPointMasterData>>();

        // コンストラクタ。
        BattleFieldItemPointMaster() { }

        protected override Dictionary<int, BattleFieldItemPointMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldItemPointMasterData>();
        }

        // マスターファイルを読み込む。(既存の読み込み処理を上書きする。)
        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
            {
                return false;
            }

            // Clearing first keeps a reload from appending rows onto the lists built by an earlier
            // load.
            battleFieldItemPointTable.Clear();

            List<BattleFieldItemPointMasterData> mstList;

            // 戦場ごとのテーブルを作成する。
            foreach (var mst in masterData)
            {
                if (!battleFieldItemPointTable.TryGetValue(mst.Value.BattleFieldId, out mstList))
                {
                    mstList = new List<BattleFieldItemPointMasterData>();
                    battleFieldItemPointTable.Add(mst.Value.BattleFieldId, mstList);
                }

                // Rows within a list follow the enumeration order of masterData and are not sorted
                // by any column.
                mstList.Add(mst.Value);
            }

            return true;
        }

        // 戦場IDよりその戦場で使用するアイテムポイントのリストを取得する。
        public List<BattleFieldItemPointMasterData> GetItemPointsByFieldId(int fieldId)
        {
            List<BattleFieldItemPointMasterData> mstList;
            if (!battleFieldItemPointTable.TryGetValue(fieldId, out mstList))
            {
                // ないからから。
                return new List<BattleFieldItemPointMasterData>();
            }

            // This is the stored list itself, so a caller that adds or removes items changes the
            // table until the next load. An unknown field instead gets a fresh empty list, never
            // null.
            return mstList;
        }
    }
}
