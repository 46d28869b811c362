/*
 * Loads a weighted table of CharaInitSynchroBonusMasterData rows from a CSV into a single shared
 * instance, keyed by ID and also kept in a list for random drawing. ReadMasterData must run before
 * TryGetRandomMasterData. It clears both collections, fills them from the CSV and requires the
 * Probability values to add up to Cmn.PERMYRIAD, then sorts the list by ascending Probability.
 * TryGetRandomMasterData treats each row's Probability as the width of a band on a running total
 * and returns the row whose band holds the caller's value.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 最初からシンクロボーナス抽選マスタ
    /// </summary>
    public sealed class CharaInitSynchroBonusMaster : ScmMaster<CharaInitSynchroBonusMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaInitSynchroBonusMaster instance = new CharaInitSynchroBonusMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_init_synchro_bonuses.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaInitSynchroBonusMaster Instance { get { return instance; } }

        /// <summary>
        /// マスタデータリスト
        /// </summary>
        private List<CharaInitSynchroBonusMasterData> masterDataList = new List<CharaInitSynchroBonusMasterData>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaInitSynchroBonusMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaInitSynchroBonusMasterData> createMasterData()
        {
            return new Dictionary<int, CharaInitSynchroBonusMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // Both collections are emptied before reading, so when the CSV can't be converted the
            // method returns false with no rows left from an earlier load.
            masterData = createMasterData();
            masterData.Clear();
            masterDataList.Clear();

            // 読み込み
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                int totalProb = 0;
                try
                {
                    // Each row goes into the ID dictionary and the draw list while its Probability
                    // is added to the running total.
                    foreach (string[] row in dic.Values)
                    {
                        var data = new CharaInitSynchroBonusMasterData(row);
                        // A repeated ID makes Dictionary.Add throw ArgumentException, which the
                        // catch below rewraps with a key-overlap message; because this Add runs
                        // first, that row never reaches the list.
                        masterData.Add(data.ID, data);
                        masterDataList.Add(data);
                        totalProb += data.Probability;
                    }
                }
                catch (ArgumentException e) { throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e); }

                // The weights must total exactly Cmn.PERMYRIAD; any other sum makes the load throw
                // instead of returning false.
                if (totalProb != Cmn.PERMYRIAD) { throw new Exception("Invalid probability. value=" + totalProb); }
                // Ascending order puts the narrowest bands first on the running total; List.Sort
                // is not stable, so rows with equal Probability keep no fixed order among
                // themselves.
                masterDataList.Sort((a, b) => a.Probability - b.Probability);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ランダムにデータをひく
        /// </summary>
        public bool TryGetRandomMasterData(int value, out CharaInitSynchroBonusMasterData data)
        {
            // Example: sorted probabilities 2, 3, 5 give running sums 2, 5, 10; value 4 fails at
            // 2, passes at 5 and returns the second row, and any value of 0 or below returns the
            // first row.
            int probSum = 0;
            foreach (var targetData in masterDataList)
            {
                probSum += targetData.Probability;
                if (value <= probSum)
                {
                    data = targetData;
                    return true;
                }
            }
            // Reached when the list is empty or the value is above the total of all probabilities;
            // data is given its default value.
            data = default(CharaInitSynchroBonusMasterData);
            return false;
        }
    }
}
