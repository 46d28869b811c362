/*
 * Loads CharaPowerupBonusMasterData rows from a CSV into a single shared instance, keeping them
 * both by ID and in a list used for a weighted random draw. ReadMasterData has to run first. It
 * resets both stores, reads every row, checks that the Probability values total Cmn.PERMYRIAD and
 * sorts the list from smallest to largest Probability. TryGetRandomMasterData then finds the row
 * whose slice of the running Probability total covers the given value.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラ強化ボーナス抽選マスタ
    /// </summary>
    public sealed class CharaPowerupBonusMaster : ScmMaster<CharaPowerupBonusMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaPowerupBonusMaster instance = new CharaPowerupBonusMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_powerup_bonuses.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaPowerupBonusMaster Instance { get { return instance; } }

        /// <summary>
        /// マスタデータリスト
        /// </summary>
        private List<CharaPowerupBonusMasterData> masterDataList = new List<CharaPowerupBonusMasterData>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaPowerupBonusMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaPowerupBonusMasterData> createMasterData()
        {
            return new Dictionary<int, CharaPowerupBonusMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // The stores are reset up front, so a false return from the CSV conversion leaves no
            // earlier rows behind.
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
                    // Each parsed row is indexed by ID, appended for drawing, and its Probability
                    // is added to totalProb.
                    foreach (string[] row in dic.Values)
                    {
                        var data = new CharaPowerupBonusMasterData(row);
                        // Dictionary.Add throws ArgumentException on a repeated ID before the row
                        // reaches the list; the catch below rethrows it as a key-overlap error.
                        masterData.Add(data.ID, data);
                        masterDataList.Add(data);
                        totalProb += data.Probability;
                    }
                }
                catch (ArgumentException e) { throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e); }

                // Any total other than Cmn.PERMYRIAD aborts the load with an exception rather than
                // a false result.
                if (totalProb != Cmn.PERMYRIAD) { throw new Exception("Invalid probability. value=" + totalProb); }
                // The draw walks this order, so the smallest slices come first; List.Sort is not
                // stable, so rows with the same Probability may sit in either order.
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
        public bool TryGetRandomMasterData(int value, out CharaPowerupBonusMasterData data)
        {
            // Example: sorted probabilities 1, 4, 5 give running sums 1, 5, 10; value 6 passes
            // only at 10 and returns the third row, while any value of 0 or below returns the
            // first.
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
            // Reached if no rows are loaded or the value exceeds the sum of all probabilities;
            // data is left at its default.
            data = default(CharaPowerupBonusMasterData);
            return false;
        }
    }
}
