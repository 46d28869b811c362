/*
 * Loads CharaInitSynchroCountMasterData rows from a CSV into a single shared instance and groups
 * them by Rank so a weighted random row can be drawn for each rank. ReadMasterData passes each row
 * to addMasterData, which fills the ID dictionary and the per-rank lists. It also totals
 * Probability per rank, requires every rank's total to equal Cmn.PERMYRIAD, and finally sorts each
 * rank's list by ascending Probability. TryGetRandomMasterData relies on that load: it walks one
 * rank's list, adding up Probability, and returns the first row whose running sum reaches the
 * caller's value.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 最初からシンクロ設定数マスタ
    /// </summary>
    public sealed class CharaInitSynchroCountMaster : ScmMaster<CharaInitSynchroCountMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaInitSynchroCountMaster instance = new CharaInitSynchroCountMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_init_synchro_counts.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaInitSynchroCountMaster Instance { get { return instance; } }

        /// <summary>
        /// マスタデータリスト
        /// </summary>
        private Dictionary<int, List<CharaInitSynchroCountMasterData>> masterDataDicList = new Dictionary<int, List<CharaInitSynchroCountMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaInitSynchroCountMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaInitSynchroCountMasterData> createMasterData()
        {
            return new Dictionary<int, CharaInitSynchroCountMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // Clearing before the read means a false return from the CSV conversion leaves the
            // master with no rows at all.
            masterData = createMasterData();
            masterData.Clear();
            masterDataDicList.Clear();

            // 読み込み
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                // probMap keeps a running Probability total per Rank, apart from the row lists, so
                // every rank can be checked once all rows are read.
                var probMap = new Dictionary<int, int>();
                try
                {
                    foreach (string[] row in dic.Values)
                    {
                        var data = new CharaInitSynchroCountMasterData(row);
                        // The ID dictionary is filled first; a repeated ID throws
                        // ArgumentException there, and the catch below rewraps it with a
                        // key-overlap message.
                        addMasterData(data);

                        // A rank's first row starts its total and later rows add to it; for
                        // example, rank 2 rows with 30 and 70 leave probMap[2] at 100.
                        if (probMap.ContainsKey(data.Rank))
                        {
                            probMap[data.Rank] = probMap[data.Rank] + data.Probability;
                        }
                        else
                        {
                            probMap[data.Rank] = data.Probability;
                        }
                    }
                }
                catch (ArgumentException e) { throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e); }

                // Only ranks that have rows are checked, so an empty CSV passes and the load
                // returns true with nothing to draw from.
                foreach (var kvp in probMap)
                {
                    if (kvp.Value != Cmn.PERMYRIAD) { throw new Exception("Invalid probability. Rank=" + kvp.Key + " value=" + kvp.Value); }
                }

                // Each rank's list is sorted on its own; List.Sort is not stable, so rows with
                // equal Probability keep no fixed order.
                foreach (var kvp in masterDataDicList)
                {
                    kvp.Value.Sort((a, b) => a.Probability - b.Probability);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="data"></param>
        private void addMasterData(CharaInitSynchroCountMasterData data)
        {
            masterData.Add(data.ID, data);
            List<CharaInitSynchroCountMasterData> lst;
            // A rank's list is created on its first row, so only ranks present in the CSV get an
            // entry.
            if (!masterDataDicList.TryGetValue(data.Rank, out lst))
            {
                lst = new List<CharaInitSynchroCountMasterData>();
                masterDataDicList[data.Rank] = lst;
            }
            lst.Add(data);
        }

        /// <summary>
        /// ランダムに取る
        /// </summary>
        public bool TryGetRandomMasterData(int rank, int value, out CharaInitSynchroCountMasterData data)
        {
            List<CharaInitSynchroCountMasterData> lst;
            // An unknown rank skips the walk and falls through to the false result.
            if (masterDataDicList.TryGetValue(rank, out lst))
            {
                int probSum = 0;
                // Example: a rank list sorted as 10, 30, 60 gives sums 10, 40, 100; value 40
                // returns the second row, value 0 or below returns the first, and value 101
                // returns none.
                foreach (var targetData in lst)
                {
                    probSum += targetData.Probability;
                    if (value <= probSum)
                    {
                        data = targetData;
                        return true;
                    }
                }
            }
            // Reached for an unknown rank or a value above that rank's total; data is set to its
            // default.
            data = default(CharaInitSynchroCountMasterData);
            return false;
        }
    }
}
