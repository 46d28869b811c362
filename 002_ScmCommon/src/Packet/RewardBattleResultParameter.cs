using System.Collections.Generic;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 獲得報酬一覧情報クラス
    /// </summary>
    public class RewardBattleResultParameter
    {
        // syncVars
        private const byte Code_ItemMasterId = 0;  //アイテムマスタID
        /// <summary>
        /// Both codes must stay distinct. The writer and the reader must put each property under
        /// the same key, or the round trip mixes the item ID and the count.
        /// </summary>
        private const byte Code_Stack = 1;         //スタック数
        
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
            // The key used for each property here must be the one the reading constructor uses for
            // that property. Editing only one side swaps the two values.
            packet[Code_Stack] = this.ItemMasterId;
            packet[Code_ItemMasterId] = this.Stack;
            return packet;
        }

        /// <summary>
        /// 獲得報酬一覧の型データから獲得報酬一覧のインスタンスに変換
        /// </summary>
        /// <param name="parameters">獲得報酬一覧のパケットデータ</param>
        internal RewardBattleResultParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                // A missing key or a value not boxed as int throws. If the first read fails, both
                // fields stay 0. If only the second fails, the item ID is kept and the count stays
                // 0.
                this.ItemMasterId = (int)parameters[Code_Stack];
                this.Stack = (int)parameters[Code_ItemMasterId];
            }
            // Photon通信エラー対策
            catch
            {
                // 何もしない
            }
        }

    }
}
