/*
 * Packs the outcome of receiving one present-mail attachment (its slot index, result code, item
 * master ID and quantity) into a byte-keyed dictionary, and rebuilds it from one. The result is
 * stored as the enum value itself, not as an int, and is read back with a cast to the same enum.
 */
using System;
using System.Collections.Generic;

using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    /// <summary>
    /// プレゼントメールを受け取った時のパラメータの送受信に使用します。
    /// </summary>
    public class PresentMailItemParameter
    {
        /// <summary>
        /// Stack uses key 2 and ItemMasterId uses key 3. GetPacket writes them in the opposite
        /// order, which has no effect because lookup is by key.
        /// </summary>
        private const byte Code_Index = 0;
        private const byte Code_Result = 1;
        private const byte Code_Stack = 2;
        private const byte Code_ItemMasterId = 3;

        /// <summary>
        /// 添付アイテムが格納されている箇所を識別するインデックス
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// 受け取り結果
        /// </summary>
        public GameParameter.ReceivePresentMailItemResult ReceivePresentMailItemResult { get; private set; }
        /// <summary>
        /// 添付アイテムのマスタID
        /// </summary>
        public int ItemMasterId { get; private set; }
        /// <summary>
        /// 添付アイテムの量
        /// </summary>
        public int Stack { get; private set; }

        /// <summary>
        /// プレゼントメールを受け取った時のパラメータ
        /// </summary>
        /// <param name="index">添付アイテムが格納されている箇所を識別するインデックス</param>
        /// <param name="result">受け取り結果</param>
        /// <param name="itemMasterId">添付アイテムのマスタID</param>
        /// <param name="stack">添付アイテムの量</param>
        public PresentMailItemParameter(int index, GameParameter.ReceivePresentMailItemResult result, int itemMasterId, int stack)
        {
            Index = index;
            ReceivePresentMailItemResult = result;
            ItemMasterId = itemMasterId;
            Stack = stack;
        }

        #region internal methods
        internal Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> dict = new Dictionary<byte, object>();
            dict[Code_Index] = Index;
            dict[Code_Result] = ReceivePresentMailItemResult;
            dict[Code_ItemMasterId] = ItemMasterId;
            dict[Code_Stack] = Stack;

            return dict;
        }

        /// <summary>
        /// Reads keys in the order 0, 1, 3, 2. The first lookup or cast that fails (a missing key,
        /// or a boxed type other than the exact target) jumps to the catch. Fields not yet set then
        /// keep their defaults of 0, and the enum keeps its zero value.
        /// </summary>
        internal PresentMailItemParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Index = (int)parameters[Code_Index];
                ReceivePresentMailItemResult = (GameParameter.ReceivePresentMailItemResult)parameters[Code_Result];
                ItemMasterId = (int)parameters[Code_ItemMasterId];
                Stack = (int)parameters[Code_Stack];
            }
            catch (Exception e)
            {

            }
        }
        #endregion
    }
}
