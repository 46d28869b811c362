/*
 * Turns one row of AppMarket master data, given as an array of column strings, into an immutable
 * record of an id, a distribution code and a market URL. The constructor reads each column by its
 * index in Column, so the array must hold at least three entries, and the readonly fields fix the
 * values once built. Parsing errors are rethrown with the row's first column added to the message.
 */
namespace Scm.Common.XwMaster
{
    /// <summary>
    /// AppMarketマスターデータクラス
    /// </summary>
    public class AppMarketMasterData : Master.IScmMasterData
    {
        /// <summary>
        /// AppMarket用ID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 配信コード
        /// </summary>
        private readonly string distributionCode;
        public string DistributionCode { get { return this.distributionCode; } }

        /// <summary>
        /// MarketUrl
        /// </summary>
        private readonly string marketUrl;
        public string MarketUrl { get { return this.marketUrl; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">AppMarketマスターデータ</param>
        public AppMarketMasterData(string[] masterData)
        {
            // Both catch blocks rethrow the same exception type and keep the original as the inner
            // exception. A null array throws a NullReferenceException inside the try, and neither
            // catch handles it.
            try
            {
                //---[マスターデータ反映]---
                this.id = masterData[(int)Column.Id].TryParseInt();
                this.distributionCode = masterData[(int)Column.DistributionCode];
                this.marketUrl = masterData[(int)Column.MarketUrl];
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" AppMarketMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" AppMarketMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" AppMarketMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" AppMarketMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        protected enum Column
        {
            /// <summary>
            /// These are indexes into the row array, so changing them changes which column feeds
            /// each property.
            /// </summary>
            Id = 0,
            DistributionCode = 1,
            MarketUrl = 2
        }
    }
}
