/*
 * Maps one row of the charge discount table to an immutable record that links a paid product ID to
 * an extra count. The constructor parses three integer cells into readonly fields, each with a
 * fallback of 0. A row shorter than three cells, or a FormatException while reading, is rethrown
 * with the row's first cell in the message, or the word Empty when the row has no cells.
 */
namespace Scm.Common.Master
{
    public class ChargeDiscountMasterData : IScmMasterData
    {
        /// <summary>
        /// 列定义
        /// </summary>
        private enum Column : byte
        {
            /// <summary>ID</summary>
            ID = 0,
            /// <summary>課金商品ID</summary>
            PaymentId,
            /// <summary>追加個数</summary>
            ExtraCount,
        }

        // ID
        private readonly int id;
        // 課金商品ID
        private readonly int paymentId;
        // 追加個数
        private readonly int extraCount;

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// 課金商品ID
        /// </summary>
        public int PaymentId { get { return this.paymentId; } }

        /// <summary>
        /// 追加個数
        /// </summary>
        public int ExtraCount { get { return this.extraCount; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">master record</param>
        public ChargeDiscountMasterData(string[] masterData)
        {
            // A null array is not caught here: the first index throws NullReferenceException
            // straight to the caller.
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.paymentId = Utility.TryParseInt(masterData[(byte)(Column.PaymentId)], 0);
                this.extraCount = Utility.TryParseInt(masterData[(byte)(Column.ExtraCount)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The ID cell makes the failing row easy to find. For example, a two-cell row
                // "7","100" fails at ExtraCount and is reported with 7.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" ChargeDiscountMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" ChargeDiscountMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" ChargeDiscountMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" ChargeDiscountMasterData : Empty", e);
                }
            }
        }
    }
}
