/*
 * Holds a single shared lookup from distribution code to market URL, loaded from a CSV file.
 * ReadMasterData resets state, turns each CSV row into an AppMarketMasterData and records its
 * code-to-URL pair in appMarketDictionary; GetMarketUrl then answers from that dictionary. The
 * inherited masterData table is swapped for a new empty one on each read and nothing is added to
 * it, so URLs are reachable only by distribution code.
 */
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// アプリマーケットURLマスター
    /// </summary>
    public sealed class AppMarketMaster : Scm.Common.Master.ScmMaster<AppMarketMasterData>
    {
        #region ローカル変数定義
        /// <summary>
        /// Created once when the class is first used; with the private constructor it stays the
        /// only instance, so every caller shares one appMarketDictionary.
        /// </summary>
        private static readonly AppMarketMaster instance = new AppMarketMaster();

        /// <summary>
        /// 配布コード - マーケットURLの紐づけ用辞書データ
        /// </summary>
        private Dictionary<string, string> appMarketDictionary = new Dictionary<string, string>();
        #endregion

        #region プロパティ定義
        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_app_market.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static AppMarketMaster Instance
        {
            get { return instance; }
        }
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AppMarketMaster()
        {
        }
        #endregion

        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, AppMarketMasterData> createMasterData()
        {
            return new Dictionary<int, AppMarketMasterData>();
        }

        /// <summary>
        /// マスターデータ情報読込
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <result>読込成功ならtrue</result>
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Clearing before parsing means a read that returns false keeps no pairs from an
            // earlier load, and a duplicate that throws keeps only the rows read before it.
            this.appMarketDictionary.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var row in dic.Values)
                {
                    var data = new AppMarketMasterData(row);
                    try
                    {
                        // Dictionary.Add throws on a repeated key, for example two rows with the
                        // same code; the catch rethrows with that code appended to the message and
                        // the original as inner exception.
                        appMarketDictionary.Add(data.DistributionCode, data.MarketUrl);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(AppMarketMasterData) + "DistributionCode Key overlaps." + data.DistributionCode, e);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// マーケットURLを取得する
        /// </summary>
        public string GetMarketUrl(string distributionCode)
        {
            string url;
            if (this.appMarketDictionary.TryGetValue(distributionCode, out url))
                return url;

            // Unknown codes give an empty string rather than null, so callers test for emptiness;
            // a null code makes TryGetValue throw instead.
            return "";
        }
    }
}
