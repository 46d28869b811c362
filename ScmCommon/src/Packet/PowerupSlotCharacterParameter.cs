/*
 * Moves one power-up slot's character data (slot number, character UUID, master ID, rank, power-up
 * level and a flag) through a Dictionary<byte, object> keyed by the byte codes below. The sender
 * builds an instance with one of the public constructors and calls GetPacket. The receiver passes
 * that dictionary to the internal constructor, which unboxes each entry back into the properties.
 * Both ends must agree on every code and on every value's boxed type. The setters are private, so
 * only the constructors fill an instance.
 */
using System.Collections.Generic;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 限界突破Notifyスロットキャラクター情報クラス
    /// </summary>
    public class PowerupSlotCharacterParameter
    {
        // syncVars
        private const byte Code_SlotIndex = 0;  //スロット番号
        /// <summary>
        /// The codes are dictionary keys, not positions. Each must stay unique in this packet and
        /// match on both ends, or the decoder reads the wrong field or misses one.
        /// </summary>
        private const byte Code_CharacterMasterId = 1;  //キャラクターマスタID
        private const byte Code_PlayerCharacterUuid = 2;  //プレイヤーキャラクターUUID
        private const byte Code_Rank = 3;  //ランク数
        private const byte Code_PowerupLevel = 4;  //限界突破レベル
        private const byte Code_LockFlag = 5;    //編成済フラグ

        /// <summary>
        /// If the dictionary constructor stops part way, any field it has not yet assigned keeps
        /// its default of 0 or false.
        /// </summary>
        private int slotIndex;
        private long playerCharacterUuid;
        private int characterMasterId;
        private int rank;
        private int powerupLevel;
        private bool lockFlag;

        /// <summary>
        /// スロット番号
        /// </summary>
        public int SlotIndex
        {
            get
            {
                return this.slotIndex;
            }
            private set
            {
                this.slotIndex = value;
            }
        }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        public long PlayerCharacterUuid
        {
            get
            {
                return this.playerCharacterUuid;
            }
            private set
            {
                this.playerCharacterUuid = value;
            }
        }

        /// <summary>
        /// キャラクターマスタID
        /// </summary>
        public int CharacterMasterId
        {
            get
            {
                return this.characterMasterId;
            }
            private set
            {
                this.characterMasterId = value;
            }
        }

        /// <summary>
        /// ランク数
        /// </summary>
        public int Rank
        {
            get
            {
                return this.rank;
            }
            private set
            {
                this.rank = value;
            }
        }

        /// <summary>
        /// 限界突破レベル
        /// </summary>
        public int PowerupLevel
        {
            get
            {
                return this.powerupLevel;
            }
            private set
            {
                this.powerupLevel = value;
            }
        }

        /// <summary>
        /// 編成フラグ
        /// </summary>
        public bool LockFlag
        {
            get
            {
                return this.lockFlag;
            }
            private set
            {
                this.lockFlag = value;
            }
        }

        /// <summary>
        /// 初期化処理（編成されている場合）
        /// </summary>
        /// <param name="deckSlotIndex">スロット番号</param>
        /// <param name="playerCharacterUuid">プレイヤーキャラクターUUID</param>
        /// <param name="characterMasterId">キャラクターマスタID</param>
        /// <param name="rank">ランク数</param>
        /// <param name="powerupLevel">限界突破レベル</param>
        /// <param name="lockFlag">編成フラグ</param>
        public PowerupSlotCharacterParameter(int deckSlotIndex, long playerCharacterUuid, int characterMasterId, int rank, int powerupLevel, bool lockFlag)
        {
            this.SlotIndex = deckSlotIndex;
            this.PlayerCharacterUuid = playerCharacterUuid;
            this.CharacterMasterId = characterMasterId;
            this.Rank = rank;
            this.PowerupLevel = powerupLevel;
            this.LockFlag = lockFlag;
        }

        /// <summary>
        /// 初期化処理（編成されていない場合）
        /// </summary>
        /// <param name="deckSlotIndex">スロット番号</param>
        public PowerupSlotCharacterParameter(int deckSlotIndex)
        {
            // This constructor is for a slot with no character placed in it. It keeps the index
            // and sets every other value to 0 or false.
            this.SlotIndex = deckSlotIndex;
            this.PlayerCharacterUuid = 0;
            this.CharacterMasterId = 0;
            this.Rank = 0;
            this.PowerupLevel = 0;
            this.LockFlag = false;
        }

        /// <summary>
        /// 限界突破表示キャラクターデータの型データ作成処理
        /// </summary>
        /// <returns>限界突破表示キャラクターデータのパケットデータ</returns>
        internal Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> packet = new Dictionary<byte, object>();
            // PlayerCharacterUuid is boxed as long and the rest as int or bool. The decoder
            // unboxes with exactly these types.
            packet[Code_SlotIndex] = this.SlotIndex;
            packet[Code_PlayerCharacterUuid] = this.PlayerCharacterUuid;
            packet[Code_CharacterMasterId] = this.CharacterMasterId;
            packet[Code_Rank] = this.Rank;
            packet[Code_PowerupLevel] = this.PowerupLevel;
            packet[Code_LockFlag] = this.LockFlag;
            return packet;
        }

        /// <summary>
        /// 限界突破表示キャラクターデータの型データからて限界突破表示キャラクターデータのインスタンスに変換
        /// </summary>
        /// <param name="parameters">限界突破表示キャラクターデータのパケットデータ</param>
        internal PowerupSlotCharacterParameter(Dictionary<byte, object> parameters)
        {
            // Any exception is swallowed, whether from a missing key, a null dictionary or a type
            // mismatch. The caller then gets a partly or wholly default object instead of an
            // error.
            try
            {
                // Unboxing needs the exact type: a UUID boxed as int throws at the long cast
                // rather than widening. Fields are set in this order, so a failure at Rank leaves
                // the first three set and Rank, PowerupLevel and LockFlag at 0 or false.
                this.SlotIndex = (int)parameters[Code_SlotIndex];
                this.PlayerCharacterUuid = (long)parameters[Code_PlayerCharacterUuid];
                this.CharacterMasterId = (int)parameters[Code_CharacterMasterId];
                this.Rank = (int)parameters[Code_Rank];
                this.PowerupLevel = (int)parameters[Code_PowerupLevel];
                this.LockFlag = (bool)parameters[Code_LockFlag];
            }
            // Photon通信エラー対策
            catch
            {
                // 何もしない
            }
        }

    }
}
