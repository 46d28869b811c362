/*
 * Carries one earned reward entry, an item master ID and its stack count, as a two-entry
 * Dictionary<byte, object>. GetPacket writes the entry, and the internal constructor reads it back
 * with the same byte codes.
 */
using System.Collections.Generic;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 獲得報酬一覧情報クラス
    /// </summary>
    public class RewardBattleResultParameter
    {
        // syncVars
        private const byte Code_Stack = 0;         //スタック数
        /// <summary>
        /// Stack is code 0 and ItemMasterId is code 1. Both are ints, so a mismatch between ends
        /// swaps them silently instead of failing.
        /// </summary>
        private const byte Code_ItemMasterId = 1;  //アイテムマスタID
        
        private int itemMasterId;
        private int stack;

        /// <summary>
        /// アイテムマスタID
        /// </summary>
        public int ItemMasterId
        {
            get
            {
                return this.itemMasterId;
            }
            private set
            {
                this.itemMasterId = value;
            }
        }

        /// <summary>
        /// スタック数
        /// </summary>
        public int Stack
        {
            get
            {
                return this.stack;
            }
            private set
            {
                this.stack = value;
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public RewardBattleResultParameter(int itemMasterId, int stack)
        {
            this.ItemMasterId = itemMasterId;
            this.Stack = stack;
        }


        /// <summary>
        /// 獲得報酬一覧のパケットデータ作成処理
        /// </summary>
        /// <returns>獲得報酬一覧のパケットデータ</returns>
        internal Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> packet = new Dictionary<byte, object>();
            packet[Code_ItemMasterId] = this.ItemMasterId;
            packet[Code_Stack] = this.Stack;
            return packet;
        }

        /// <summary>
        /// 獲得報酬一覧の型データから獲得報酬一覧のインスタンスに変換
        /// </summary>
        /// <param name="parameters">獲得報酬一覧のパケットデータ</param>
        internal RewardBattleResultParameter(Dictionary<byte, object> parameters)
        {
            // A missing key, a null dictionary or a value not boxed as int is caught and ignored.
            // A failure on ItemMasterId leaves both values at 0. A failure on Stack keeps
            // ItemMasterId and leaves Stack at 0.
            try
            {
                this.ItemMasterId = (int)parameters[Code_ItemMasterId];
                this.Stack = (int)parameters[Code_Stack];
            }
            // Photon通信エラー対策
            catch
            {
                // 何もしない
            }
        }

    }
}
