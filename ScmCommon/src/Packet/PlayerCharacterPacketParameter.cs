/*
 * Holds one deck slot's character data and converts it to and from a byte-keyed dictionary of
 * boxed values. GetPacket writes every property under its Code_ constant, and the dictionary
 * constructor reads each back under the same key. A value survives the round trip only if the key
 * and the boxed type match on both sides. The first twenty-eight values are read by indexing and
 * an unboxing cast, while Level, Exp, AvatarId, StarId, RemainTime and TotalTime are read through
 * Utility.TryGetValue. The constructor that takes only deckSlotIndex builds an all-zero entry that
 * still writes every key.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;


namespace Scm.Common.Packet
{
    /// <summary>
    /// After construction the properties can be changed only through the RemainTime and TotalTime
    /// setters, which are public; every other setter is private.
    /// </summary>
    public class PlayerCharacterPacketParameter
    {
        /// <summary>
        /// Key codes run from 0 to 34, and no constant has the value 30. Each code must be unique,
        /// because GetPacket assigns through the indexer, so a repeated code would overwrite the
        /// earlier value without any error.
        /// </summary>
        private const byte Code_DeckSlotIndex = 0;
        private const byte Code_CharacterMasterId = 1;
        private const byte Code_PlayerCharacterUuid = 2;
        private const byte Code_UseCount = 3;
        private const byte Code_DeckCost = 4;
        private const byte Code_RebuildTime = 5;
        private const byte Code_RemainingRebuildTime = 6;
        private const byte Code_Rank = 7;
        private const byte Code_PowerupLevel = 8;
        private const byte Code_PowerupExp = 9;
        private const byte Code_HitPoint = 10;
        private const byte Code_Attack = 11;
        private const byte Code_Defense = 12;
        private const byte Code_Extra = 13;
        private const byte Code_DeckFlag = 14;
        private const byte Code_LockFlag = 15;
        private const byte Code_SlotFlag = 16;
        private const byte Code_SynchroHitPoint = 17;
        private const byte Code_SynchroAttack = 18;
        private const byte Code_SynchroDefense = 19;
        private const byte Code_SynchroExtra = 20;
        private const byte Code_SynchroRemain = 21;
        private const byte Code_PowerupSlotNum = 22;
        private const byte Code_NewFlag = 23;
        private const byte Code_SlotHitPoint = 24;
        private const byte Code_SlotAttack = 25;
        private const byte Code_SlotDefense = 26;
        private const byte Code_SlotExtra = 27;
        private const byte Code_Level = 28;
        private const byte Code_Exp = 29;
        private const byte Code_AvatarId = 31;
        private const byte Code_StarId = 32;
        private const byte Code_RemainTime = 33;
        private const byte Code_TotalTime = 34;

        //--------------------------
        public int DeckSlotIndex { get; private set; }
        /// <summary>
        /// This is written to the packet as a boxed long, so the reader must unbox it with (long).
        /// Unboxing it as int throws, even when the value would fit.
        /// </summary>
        public long PlayerCharacterUuid { get; private set; }
        public int CharacterMasterId { get; private set; }
        public int UseCount { get; private set; }
        public int DeckCost { get; private set; }
        public int RebuildTime { get; private set; }
        public int RemainingRebuildTime { get; private set; }
        public int Rank { get; private set; }
        public int PowerupLevel { get; private set; }
        public int PowerupExp { get; private set; }
        public int PowerupSlotNum { get; private set; }
        public int HitPoint { get; private set; }
        public int Attack { get; private set; }
        public int Defense { get; private set; }
        public int Extra { get; private set; }
        public int SynchroHitPoint { get; private set; }
        public int SynchroAttack { get; private set; }
        public int SynchroDefense { get; private set; }
        public int SynchroExtra { get; private set; }
        public int SynchroRemain { get; private set; }
        public int SlotHitPoint { get; private set; }
        public int SlotAttack { get; private set; }
        public int SlotDefense { get; private set; }
        public int SlotExtra { get; private set; }
        public bool DeckFlag { get; private set; }
        public bool LockFlag { get; private set; }
        public bool SlotFlag { get; private set; }
        public bool NewFlag { get; private set; }
        public int Level { get; private set; }
        public int Exp { get; private set; }
        public int AvatarId { get; private set; }
        public int StarId { get; private set; }
        /// <summary>
        /// These two can be reassigned after the object is built. Whatever they hold when GetPacket
        /// is called is what goes into the dictionary.
        /// </summary>
        public long RemainTime { get; set; }
        public int TotalTime { get; set; }

        /// <param name="deckSlotIndex">山札番号</param>
        /// <param name="playerCharacterUuid">キャラクターID</param>
        /// <param name="characterMasterId">キャラクターマスタID</param>
        /// <param name="useCount">利用回数</param>
        /// <param name="deckCost">DECK消費</param>
        /// <param name="rebuildTime">再建築時間</param>
        /// <param name="remainingRebuildTime">再建築残り時間</param>
        /// <param name="rank">ランク</param>
        /// <param name="powerupLevel">強化レベル</param>
        /// <param name="powerupExp">強化経験値</param>
        /// <param name="powerupSlotNum">強化素材スロット数</param>
        /// <param name="hitPoint">最大HP</param>
        /// <param name="attack">攻撃力</param>
        /// <param name="defense">防御力</param>
        /// <param name="extra">特技値</param>
        /// <param name="synchroHitPoint">シンクロHP</param>
        /// <param name="synchroAttack">シンクロ_攻撃力</param>
        /// <param name="synchroDefense">シンクロ_防御力</param>
        /// <param name="synchroExtra">シンクロ_特技</param>
        /// <param name="synchroRemain">シンクロ残り時間</param>
        /// <param name="slotHitPoint">追加スロット_最大HP</param>
        /// <param name="slotAttack">追加スロット_攻撃力</param>
        /// <param name="slotDefense">追加スロット_防御力</param>
        /// <param name="slotExtra">追加スロット_特技値</param>
        /// <param name="deckFlag">デッキフラグ</param>
        /// <param name="lockFlag">ロックフラグ</param>
        /// <param name="slotFlag">スロットフラグ</param>
        /// <param name="newFlag">新規フラグ</param>
        /// <param name="level">レベル</param>
        /// <param name="exp">経験値</param>
        /// <param name="avatarId">パネル絵アセットファイルID</param>
        /// <param name="starId">カードエフェクトID</param>
        /// <param name="remainTime">目標スターできる時間のをミリ秒で返す</param>
        /// <param name="totalTime">スターできる時間のをミリ秒で返す</param>
        public PlayerCharacterPacketParameter(int deckSlotIndex, long playerCharacterUuid, int characterMasterId, int useCount, int deckCost, int rebuildTime, int remainingRebuildTime, int rank,
            int powerupLevel, int powerupExp, int powerupSlotNum, int hitPoint, int attack, int defense, int extra, int synchroHitPoint, int synchroAttack, int synchroDefense, int synchroExtra,
            int synchroRemain, int slotHitPoint, int slotAttack, int slotDefense, int slotExtra, bool deckFlag, bool lockFlag, bool slotFlag,
            bool newFlag, int level, int exp, int avatarId, int starId, long remainTime, int totalTime)
        {
            // Copies each argument to its property one for one, with no range or consistency
            // checks. The parameter order puts the uuid before the master id, which is the reverse
            // of their key codes 2 and 1, so positional calls must follow this signature.
            this.DeckSlotIndex = deckSlotIndex;
            this.PlayerCharacterUuid = playerCharacterUuid;
            this.CharacterMasterId = characterMasterId;
            this.UseCount = useCount;
            this.DeckCost = deckCost;
            this.RebuildTime = rebuildTime;
            this.RemainingRebuildTime = remainingRebuildTime;
            this.Rank = rank;
            this.PowerupLevel = powerupLevel;
            this.PowerupExp = powerupExp;
            this.PowerupSlotNum = powerupSlotNum;
            this.HitPoint = hitPoint;
            this.Attack = attack;
            this.Defense = defense;
            this.Extra = extra;
            this.SynchroHitPoint = synchroHitPoint;
            this.SynchroAttack = synchroAttack;
            this.SynchroDefense = synchroDefense;
            this.SynchroExtra = synchroExtra;
            this.SynchroRemain = synchroRemain;
            this.SlotHitPoint = slotHitPoint;
            this.SlotAttack = slotAttack;
            this.SlotDefense = slotDefense;
            this.SlotExtra = slotExtra;
            this.DeckFlag = deckFlag;
            this.LockFlag = lockFlag;
            this.SlotFlag = slotFlag;
            this.NewFlag = newFlag;
            this.Level = level;
            this.Exp = exp;
            this.AvatarId = avatarId;
            this.StarId = starId;
            this.RemainTime = remainTime;
            this.TotalTime = totalTime;
        }

        /// <summary>
        /// Builds an entry where the slot index is the only meaningful value: every number is 0 and
        /// every flag is false.
        /// </summary>
        public PlayerCharacterPacketParameter(int deckSlotIndex)
        {
            this.DeckSlotIndex = deckSlotIndex;
            // These explicit zeros match the defaults the properties would have anyway. GetPacket
            // still emits all 34 keys for such an entry, so a reader gets a full dictionary rather
            // than missing keys.
            this.PlayerCharacterUuid = 0;
            this.CharacterMasterId = 0;
            this.UseCount = 0;
            this.DeckCost = 0;
            this.RebuildTime = 0;
            this.RemainingRebuildTime = 0;
            this.Rank = 0;
            this.PowerupLevel = 0;
            this.PowerupExp = 0;
            this.PowerupSlotNum = 0;
            this.HitPoint = 0;
            this.Attack = 0;
            this.Defense = 0;
            this.Extra = 0;
            this.SynchroHitPoint = 0;
            this.SynchroAttack = 0;
            this.SynchroDefense = 0;
            this.SynchroExtra = 0;
            this.SynchroRemain = 0;
            this.SlotHitPoint = 0;
            this.SlotAttack = 0;
            this.SlotDefense = 0;
            this.SlotExtra = 0;
            this.DeckFlag = false;
            this.LockFlag = false;
            this.SlotFlag = false;
            this.NewFlag = false;
            this.Level = 0;
            this.Exp = 0;
            this.AvatarId = 0;
            this.StarId = 0;
            this.RemainTime = 0;
            this.TotalTime = 0;
        }

        /// <summary>
        /// プロパティを辞書に変換
        /// </summary>
        /// <returns></returns>
        public Dictionary<byte, object> GetPacket()
        {
            // A new dictionary is built on each call, so a caller can change the result without
            // affecting this object or other results.
            var dictionary = new Dictionary<byte, object>();
            // The order of assignment does not matter, because entries are found by key, not by
            // position.
            dictionary[Code_DeckSlotIndex] = DeckSlotIndex;
            dictionary[Code_PlayerCharacterUuid] = PlayerCharacterUuid;
            dictionary[Code_CharacterMasterId] = CharacterMasterId;
            dictionary[Code_UseCount] = UseCount;
            dictionary[Code_DeckCost] = DeckCost;
            dictionary[Code_RebuildTime] = RebuildTime;
            dictionary[Code_RemainingRebuildTime] = RemainingRebuildTime;
            dictionary[Code_Rank] = Rank;
            dictionary[Code_PowerupLevel] = PowerupLevel;
            dictionary[Code_PowerupExp] = PowerupExp;
            dictionary[Code_PowerupSlotNum] = PowerupSlotNum;
            dictionary[Code_HitPoint] = HitPoint;
            dictionary[Code_Attack] = Attack;
            dictionary[Code_Defense] = Defense;
            dictionary[Code_Extra] = Extra;
            dictionary[Code_SynchroHitPoint] = SynchroHitPoint;
            dictionary[Code_SynchroAttack] = SynchroAttack;
            dictionary[Code_SynchroDefense] = SynchroDefense;
            dictionary[Code_SynchroExtra] = SynchroExtra;
            dictionary[Code_SynchroRemain] = SynchroRemain;
            dictionary[Code_SlotHitPoint] = SlotHitPoint;
            dictionary[Code_SlotAttack] = SlotAttack;
            dictionary[Code_SlotDefense] = SlotDefense;
            dictionary[Code_SlotExtra] = SlotExtra;
            // The flags are boxed as bool, and the dictionary constructor unboxes them with
            // (bool). Storing them as any other type would make that cast throw.
            dictionary[Code_DeckFlag] = DeckFlag;
            dictionary[Code_LockFlag] = LockFlag;
            dictionary[Code_SlotFlag] = SlotFlag;
            dictionary[Code_NewFlag] = NewFlag;
            dictionary[Code_Level] = Level;
            dictionary[Code_Exp] = Exp;
            dictionary[Code_AvatarId] = AvatarId;
            dictionary[Code_StarId] = StarId;
            // RemainTime is boxed as long and TotalTime as int. These match the long and int type
            // arguments used when they are read back.
            dictionary[Code_RemainTime] = RemainTime;
            dictionary[Code_TotalTime] = TotalTime;

            // The result always holds exactly 34 entries, one per Code_ constant, whatever the
            // property values are.
            return dictionary;
        }

        /// <summary>
        /// 辞書からプロパティに変換
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerCharacterPacketParameter(Dictionary<byte, object> parameters)
        {
            // Reads go in order from top to bottom. The first missing key throws
            // KeyNotFoundException, and the first mismatched boxed type throws
            // InvalidCastException. The empty catch discards either exception, so properties read
            // before the failure keep their values and the rest stay 0 or false. For example, if
            // key 10 held a boxed long, DeckSlotIndex through PowerupSlotNum are set, while
            // HitPoint and everything read after it stay 0. A null dictionary fails on the first
            // read and leaves the whole object at its defaults.
            try
            {
                // An unboxing cast needs the exact stored type. A boxed short or long under an int
                // key throws here instead of being converted.
                DeckSlotIndex = (int)parameters[Code_DeckSlotIndex];
                PlayerCharacterUuid = (long)parameters[Code_PlayerCharacterUuid];
                CharacterMasterId = (int)parameters[Code_CharacterMasterId];
                UseCount = (int)parameters[Code_UseCount];
                DeckCost = (int)parameters[Code_DeckCost];
                RebuildTime = (int)parameters[Code_RebuildTime];
                RemainingRebuildTime = (int)parameters[Code_RemainingRebuildTime];
                Rank = (int)parameters[Code_Rank];
                PowerupLevel = (int)parameters[Code_PowerupLevel];
                PowerupExp = (int)parameters[Code_PowerupExp];
                PowerupSlotNum = (int)parameters[Code_PowerupSlotNum];
                HitPoint = (int)parameters[Code_HitPoint];
                Attack = (int)parameters[Code_Attack];
                Defense = (int)parameters[Code_Defense];
                Extra = (int)parameters[Code_Extra];
                SynchroHitPoint = (int)parameters[Code_SynchroHitPoint];
                SynchroAttack = (int)parameters[Code_SynchroAttack];
                SynchroDefense = (int)parameters[Code_SynchroDefense];
                SynchroExtra = (int)parameters[Code_SynchroExtra];
                SynchroRemain = (int)parameters[Code_SynchroRemain];
                SlotHitPoint = (int)parameters[Code_SlotHitPoint];
                SlotAttack = (int)parameters[Code_SlotAttack];
                SlotDefense = (int)parameters[Code_SlotDefense];
                SlotExtra = (int)parameters[Code_SlotExtra];
                // Each flag must have been boxed as bool. A 0 or 1 stored as an int throws at this
                // cast and ends the reading early.
                DeckFlag = (bool)parameters[Code_DeckFlag];
                LockFlag = (bool)parameters[Code_LockFlag];
                SlotFlag = (bool)parameters[Code_SlotFlag];
                NewFlag = (bool)parameters[Code_NewFlag];
                // These six go through Utility.TryGetValue with an explicit type argument instead
                // of indexing and casting. Each type argument matches the type GetPacket boxes for
                // that key.
                Level = Utility.TryGetValue<int>(parameters, Code_Level);
                Exp = Utility.TryGetValue<int>(parameters, Code_Exp);
                AvatarId = Utility.TryGetValue<int>(parameters, Code_AvatarId);
                StarId = Utility.TryGetValue<int>(parameters, Code_StarId);
                RemainTime = Utility.TryGetValue<long>(parameters, Code_RemainTime);
                TotalTime = Utility.TryGetValue<int>(parameters, Code_TotalTime);
            }
            catch (System.Exception)
            {
            }
        }
    };
}
