/*
 * Maps one row of shop-ticket master data to an immutable product id and a count. The constructor
 * parses column 0 as the id and column 2 as the count, so a row needs at least three columns. It
 * rethrows column-count or format errors with the row's first column in the message.
 */
namespace Scm.Common.XwMaster
{
    /// <summary>
    /// スタミナ回復商品マスターデータクラス
    /// </summary>
    public class ShopTicketMasterData : Master.IScmMasterData
    {
        /// <summary>
        /// 商品番号
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 購入する精霊石の個数
        /// </summary>
        private readonly int num;
        /// <summary>
        /// This is the count read from the Num column as an integer, with no range check.
        /// </summary>
        public int Num { get { return this.num; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">スタミナ回復商品マスターデータ</param>
        public ShopTicketMasterData(string[] masterData)
        {
            try
            {
                //---[マスターデータ反映]---
                this.id = masterData[(int)Column.Id].TryParseInt();
                this.num = masterData[(int)Column.Num].TryParseInt();
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first column text is appended to name the failing row. An empty array has
                // none, so it gets a separate message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" ShopTicketMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" ShopTicketMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" ShopTicketMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" ShopTicketMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Name = 1,
            Num = 2,
        }
    }
}
