/*
 * Loads battle-field time event rows through the inherited reader and splits them by IsRemaining
 * into two lists. Both lists are rebuilt on each ReadMasterData call and sorted by Time in
 * opposite directions. The two getters hand out copies of those lists, so they show new data only
 * after a reload.
 */
using System;
using System.Collections.Generic;

using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public class BattleFieldTimeEventMaster : ScmMaster<BattleFieldTimeEventMasterData>
    {
        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "battle_field_time_events.csv"; }
        }

        /// <summary>
        /// バトルフィールド時間イベントマスターインスタンス
        /// </summary>
        public static BattleFieldTimeEventMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly BattleFieldTimeEventMaster instance = new BattleFieldTimeEventMaster();
        /// <summary>
        /// Rows with IsRemaining set, kept in ascending Time order after a successful load.
        /// </summary>
        private List<BattleFieldTimeEventMasterData> remainingTimeMasterData = new List<BattleFieldTimeEventMasterData>();
        /// <summary>
        /// Rows with IsRemaining clear, kept in descending Time order after a successful load.
        /// </summary>
        private List<BattleFieldTimeEventMasterData> elapsedTimeMasterData = new List<BattleFieldTimeEventMasterData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BattleFieldTimeEventMaster()
        {
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, BattleFieldTimeEventMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldTimeEventMasterData>();
        }

        /// <summary>
        /// マスターデータ読み込み
        /// </summary>
        ///<param name="filePath">ファイルパス</param>
        public override bool ReadMasterData(string filePath)
        {
            // Emptied before reading, so a failed read leaves both lists empty rather than holding
            // rows from an earlier load.
            remainingTimeMasterData.Clear();
            elapsedTimeMasterData.Clear();

            if (base.ReadMasterData(filePath))
            {
                foreach (var data in masterData.Values)
                {
                    if (data.IsRemaining)
                    {
                        remainingTimeMasterData.Add(data);
                    }
                    else
                    {
                        elapsedTimeMasterData.Add(data);
                    }

                }
                // Remaining-time rows sort ascending and elapsed-time rows descending: times 30,
                // 10, 60 become 10, 30, 60 here and 60, 30, 10 below. List.Sort is not stable, so
                // rows with equal Time may come out in any order.
                remainingTimeMasterData.Sort((x, y) => x.Time.CompareTo(y.Time));
                elapsedTimeMasterData.Sort((x, y) => y.Time.CompareTo(x.Time));
                return true;
            }

            return false;
        }

        public List<BattleFieldTimeEventMasterData> GetElapsedTimeMasterData()
        {
            // Returns a new list, so callers may reorder or trim it without disturbing the stored
            // order; the row objects themselves are shared.
            return new List<BattleFieldTimeEventMasterData>(elapsedTimeMasterData);
        }

        public List<BattleFieldTimeEventMasterData> GetRemainingTimeMasterData()
        {
            return new List<BattleFieldTimeEventMasterData>(remainingTimeMasterData);
        }
    }
}
