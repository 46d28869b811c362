/*
 * Loads CharaPowerupPriceMasterData rows from a CSV into a single shared instance and files them
 * under Rank and then PowerupLevel so one row can be fetched by both keys. ReadMasterData empties
 * the nested index, parses each row and adds it through addMasterData. It throws if the same Rank
 * and PowerupLevel pair shows up twice. The inherited masterData dictionary is recreated but no
 * rows are stored there, so lookups go through TryGetMasterData, which needs both keys to match.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラの強化必要金額マスタ
    /// </summary>
    public sealed class CharaPowerupPriceMaster : ScmMaster<CharaPowerupPriceMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaPowerupPriceMaster instance = new CharaPowerupPriceMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_powerup_prices.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaPowerupPriceMaster Instance { get { return instance; } }

        /// <summary>
        /// マスタデータ辞書
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaPowerupPriceMasterData>> rankLevelDic =
            new Dictionary<int, Dictionary<int, CharaPowerupPriceMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaPowerupPriceMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaPowerupPriceMasterData> createMasterData()
        {
            return new Dictionary<int, CharaPowerupPriceMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // Emptying the index before the read means a false return from the CSV conversion
            // leaves no prices from the previous load.
            masterData = createMasterData();
            masterData.Clear();
            rankLevelDic.Clear();

            // 読み込み
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] row in dic.Values)
                {
                    // Construction sits outside the try, so a row that fails to parse surfaces
                    // with its own exception; only add failures are rewrapped.
                    var data = new CharaPowerupPriceMasterData(row);
                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Names the duplicated Rank and PowerupLevel in the message and chains the
                        // original exception.
                        throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + data.Rank + ",PowerupLevel=" + data.PowerupLevel + " overlaped.",
                            e);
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
        /// 追加
        /// </summary>
        /// <param name="data"></param>
        private void addMasterData(CharaPowerupPriceMasterData data)
        {
            Dictionary<int, CharaPowerupPriceMasterData> dic;
            // A new inner dictionary is created the first time a rank appears.
            if (!rankLevelDic.TryGetValue(data.Rank, out dic))
            {
                dic = new Dictionary<int, CharaPowerupPriceMasterData>();
                rankLevelDic.Add(data.Rank, dic);
            }
            // A second row with the same PowerupLevel for this rank makes Dictionary.Add throw
            // ArgumentException, which ReadMasterData reports as an overlap.
            dic.Add(data.PowerupLevel, data);
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupPriceMasterData data)
        {
            Dictionary<int, CharaPowerupPriceMasterData> dic;
            // Example: if rank 3 has rows only for levels 1 to 4, a request for rank 3 level 5
            // finds the rank but misses the level and returns false.
            if (rankLevelDic.TryGetValue(rank, out dic))
            {
                if (dic.TryGetValue(powerupLevel, out data))
                {
                    return true;
                }
            }
            // On the unknown-rank path data is still unassigned, so this line gives it its default
            // value; after an inner miss, TryGetValue has already done so.
            data = default(CharaPowerupPriceMasterData);
            return false;
        }
    }
}
