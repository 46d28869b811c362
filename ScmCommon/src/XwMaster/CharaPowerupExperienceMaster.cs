/*
 * Loads CharaPowerupExperienceMasterData rows from a CSV into a single shared instance and indexes
 * them by Rank and then PowerupLevel for direct lookup. ReadMasterData clears the index and sends
 * every parsed row through addMasterData. A repeated Rank and PowerupLevel pair stops the load
 * with an exception. The base masterData dictionary is recreated but no rows are added to it, so
 * TryGetMasterData, which succeeds only when both keys exist, is the way to read the data.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラの強化必要経験値マスタ
    /// </summary>
    public sealed class CharaPowerupExperienceMaster : ScmMaster<CharaPowerupExperienceMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaPowerupExperienceMaster instance = new CharaPowerupExperienceMaster();

        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_character_powerup_experiences.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaPowerupExperienceMaster Instance { get { return instance; } }

        /// <summary>
        /// マスタデータ辞書
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaPowerupExperienceMasterData>> rankLevelDic =
            new Dictionary<int, Dictionary<int, CharaPowerupExperienceMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaPowerupExperienceMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaPowerupExperienceMasterData> createMasterData()
        {
            return new Dictionary<int, CharaPowerupExperienceMasterData>();
        }

        /// <summary>
        /// CSVを読み込んでマスタデータを更新
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override bool ReadMasterData(string filePath)
        {
            // The index is cleared before reading, so a false return from the CSV conversion
            // leaves it empty rather than holding the previous load.
            masterData = createMasterData();
            masterData.Clear();
            rankLevelDic.Clear();

            // 読み込み
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] row in dic.Values)
                {
                    // The row is built outside the try, so exceptions from parsing a row are not
                    // rewrapped; only those from adding it are.
                    var data = new CharaPowerupExperienceMasterData(row);
                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // The message names the Rank and PowerupLevel pair that appeared twice and
                        // keeps the original exception as the inner one.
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
        private void addMasterData(CharaPowerupExperienceMasterData data)
        {
            Dictionary<int, CharaPowerupExperienceMasterData> dic;
            // A rank's inner dictionary is made when that rank's first row arrives.
            if (!rankLevelDic.TryGetValue(data.Rank, out dic))
            {
                dic = new Dictionary<int, CharaPowerupExperienceMasterData>();
                rankLevelDic.Add(data.Rank, dic);
            }
            // Dictionary.Add throws ArgumentException when this rank already holds the same
            // PowerupLevel, and ReadMasterData turns that into its overlap error.
            dic.Add(data.PowerupLevel, data);
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupExperienceMasterData data)
        {
            Dictionary<int, CharaPowerupExperienceMasterData> dic;
            // Example: with rows at rank 1 levels 1 and 2 loaded, rank 1 level 2 returns true,
            // while rank 1 level 3 or any rank 2 lookup returns false.
            if (rankLevelDic.TryGetValue(rank, out dic))
            {
                if (dic.TryGetValue(powerupLevel, out data))
                {
                    return true;
                }
            }
            // Needed for the unknown-rank path, where data has not been assigned yet; after a
            // failed inner lookup, TryGetValue has already set it to default.
            data = default(CharaPowerupExperienceMasterData);
            return false;
        }
    }
}
