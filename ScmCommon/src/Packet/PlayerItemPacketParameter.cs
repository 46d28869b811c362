/*
 * Carries one owned item (its slot index, master ID, stack count, lock flag and new flag) to and
 * from a byte-keyed dictionary for sending. GetPacket writes each property under its fixed key.
 * The dictionary constructor reads them back under the same keys, so both ends must share these
 * key constants for the values to round-trip.
 */
using System;
using System.Collections.Generic;

using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    /// <summary>
    /// プレイヤーの所持アイテムを送信するパラメータ。
    /// </summary>
    public class PlayerItemPacketParameter
    {
        /// <summary>
        /// Keys 0 to 4 are the only link between a value and its field once it is in the
        /// dictionary. Changing one breaks reading of dictionaries built with the old key, so
        /// GetPacket and the dictionary constructor must stay in step.
        /// </summary>
        private const byte Code_Index = 0;
        private const byte Code_ItemMasterId = 1;
        private const byte Code_Stack = 2;
        private const byte Code_LockFlag = 3;
        private const byte Code_NewFlag = 4;

        /// <summary>
        /// アイテムのインデックス。
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// アイテムのマスタデータID。
        /// </summary>
        public int ItemMasterId { get; private set; }
        /// <summary>
        /// アイテムの所持数。
        /// </summary>
        public int Stack { get; private set; }
        /// <summary>
        /// アイテムのロック状態。
        /// </summary>
        public bool LockFlag { get; private set; }
        /// <summary>
        /// アイテムが新規か否か。
        /// </summary>
        public bool NewFlag { get; private set; }

        /// <summary>
        /// プレイヤーの所持アイテムを送信するパラメータ。
        /// </summary>
        /// <param name="index">アイテムのインデックス。</param>
        /// <param name="itemMasterId">アイテムのマスタデータID。</param>
        /// <param name="stack">アイテムの所持数。</param>
        /// <param name="lockFlag">アイテムのロック状態。</param>
        /// <param name="newFlag">アイテムが新規か否か。</param>
        public PlayerItemPacketParameter(int index, int itemMasterId, int stack, bool lockFlag, bool newFlag)
        {
            Index = index;
            ItemMasterId = itemMasterId;
            Stack = stack;
            LockFlag = lockFlag;
            NewFlag = newFlag;
        }

        #region internal methods
        internal Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> dict = new Dictionary<byte, object>();

            dict[Code_Index] = Index;
            dict[Code_ItemMasterId] = ItemMasterId;
            dict[Code_Stack] = Stack;
            dict[Code_LockFlag] = LockFlag;
            dict[Code_NewFlag] = NewFlag;

            return dict;
        }

        /// <summary>
        /// Each cast unboxes, so the stored object must be exactly an int or a bool. A missing key
        /// or any other boxed type throws, and the catch ends reading. Fields after the failing one
        /// keep their defaults of 0 or false; for example, a missing key 2 leaves Stack at 0 and
        /// both flags false.
        /// </summary>
        internal PlayerItemPacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Index = (int)parameters[Code_Index];
                ItemMasterId = (int)parameters[Code_ItemMasterId];
                Stack = (int)parameters[Code_Stack];
                LockFlag = (bool)parameters[Code_LockFlag];
                NewFlag = (bool)parameters[Code_NewFlag];
            }
            catch (Exception e)
            {

            }
        }
        #endregion
    }
}
