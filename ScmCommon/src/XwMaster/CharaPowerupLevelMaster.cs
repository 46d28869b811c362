/*
 * Loads CharaPowerupLevelMasterData rows from a CSV into a single shared instance, indexing them
 * by Rank and then PowerupLevel and also tracking, for each rank, the row with the highest
 * PowerupLevel. ReadMasterData clears both structures and hands each row to addMasterData, which
 * inserts it into the nested index and then updates that rank's maximum. A repeated Rank and
 * PowerupLevel pair aborts the load with an exception. TryGetMasterData and
 * TryGetMaxLevelMasterData read these structures. MaxLevelDic returns the same per-rank maximum
 * dictionary that each load clears and refills.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラの各強化ポイントマスタ
    /// </summary>
    public sealed class CharaPowerupLevelMaster : ScmMaster<CharaPowerupLevelMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaPowerupLevelMaster instance = new CharaPowerupLevelMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_powerup_levels.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaPowerupLevelMaster Instance { get { return instance; } }

        /// <summary>
        /// 各ランクの強化マスタデータのMAXレベルの物を取得
        /// </summary>
        private Dictionary<int, CharaPowerupLevelMasterData> maxLevelDic = new Dictionary<int, CharaPowerupLevelMasterData>();
        /// <summary>
        /// 各ランクの強化マスタデータのMAXレベルの物を取得
        /// </summary>
        public Dictionary<int, CharaPowerupLevelMasterData> MaxLevelDic { get { return maxLevelDic; } }

        /// <summary>
        /// マスタデータ辞書
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaPowerupLevelMasterData>> rankLevelDic =
            new Dictionary<int, Dictionary<int, CharaPowerupLevelMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaPowerupLevelMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaPowerupLevelMasterData> createMasterData()
        {
            return new Dictionary<int, CharaPowerupLevelMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // All three stores are reset first, so a false return from the CSV conversion leaves
            // neither rows nor maxima from an earlier load.
            masterData = createMasterData();
            masterData.Clear();
            rankLevelDic.Clear();
            maxLevelDic.Clear();

            // 読み込み
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] row in dic.Values)
                {
                    // Parsing happens before the try, so only failures raised by addMasterData get
                    // the overlap message.
                    var data = new CharaPowerupLevelMasterData(row);
                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Reports which Rank and PowerupLevel pair repeated and keeps the original
                        // exception as the inner one.
                        throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + data.Rank + ",PowerupLevel=" + data.PowerupLevel + " overlaped.",
                            e);
                    }
                }

                // masterData itself is left empty. Rows are kept only in rankLevelDic and
                // maxLevelDic.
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
        private void addMasterData(CharaPowerupLevelMasterData data)
        {
            Dictionary<int, CharaPowerupLevelMasterData> dic;
            // A rank's inner dictionary is created on that rank's first row.
            if (!rankLevelDic.TryGetValue(data.Rank, out dic))
            {
                dic = new Dictionary<int, CharaPowerupLevelMasterData>();
                rankLevelDic.Add(data.Rank, dic);
            }
            // This Add runs before the maximum update, so a repeated level throws here and the row
            // never touches maxLevelDic.
            dic.Add(data.PowerupLevel, data);

            // Keeps the highest PowerupLevel seen for each rank whatever the CSV order; for
            // example, rank 1 rows at levels 3, 5, 2 set the maximum to 3, then 5, and the level-2
            // row leaves it at 5. The <= test never meets an equal level, because the Add above
            // throws on one.
            if (maxLevelDic.ContainsKey(data.Rank))
            {
                if (maxLevelDic[data.Rank].PowerupLevel <= data.PowerupLevel)
                {
                    maxLevelDic[data.Rank] = data;
                }
            }
            else
            {
                maxLevelDic[data.Rank] = data;
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupLevelMasterData data)
        {
            Dictionary<int, CharaPowerupLevelMasterData> dic;
            // The rank and the level must both be present; if either is missing, the result is
            // false.
            if (rankLevelDic.TryGetValue(rank, out dic))
            {
                if (dic.TryGetValue(powerupLevel, out data))
                {
                    return true;
                }
            }
            // Assigns data on the unknown-rank path, where nothing has set it yet.
            data = default(CharaPowerupLevelMasterData);
            return false;
        }

        /// <summary>
        /// 最大数取得
        /// </summary>
        public bool TryGetMaxLevelMasterData(int rank, out CharaPowerupLevelMasterData data)
        {
            // A rank has a maximum entry exactly when it has at least one row, so this agrees with
            // rankLevelDic on which ranks exist.
            if (maxLevelDic.TryGetValue(rank, out data))
            {
                return true;
            }
            data = default(CharaPowerupLevelMasterData);
            return false;
        }
    }
}
