/*
 * Parses one row of the character profile table into a character id, two character types, five
 * float stats, a background name and a piece count. The constructor fills every field once by
 * Column position. Short or badly formatted rows are re-thrown with the row's first column in the
 * message. All fields except id are public readonly and are also exposed through matching getters,
 * so either way gives the same value.
 */
using System;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public class CharaProfileMasterData : IScmMasterData
    {
        readonly int id;
        /// <summary>
        /// Public readonly, so callers can read this field directly or through CharacterID and get
        /// the same value.
        /// </summary>
        public readonly int characterId;
        public readonly CharacterType type1;
        public readonly CharacterType type2;
        public readonly float ctrl;
        public readonly float atk;
        public readonly float def;
        public readonly float spd;
        public readonly float aid;
        public readonly string background;
        public readonly int unlockPieces;

        /// <summary>
        /// 管理用ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// キャラクターid
        /// </summary>
        public int CharacterID { get { return characterId; } }

        /// <summary>
        /// キャラクター属性1
        /// </summary>
        public CharacterType Type1 { get { return type1; } }

        /// <summary>
        /// キャラクター属性2
        /// </summary>
        public CharacterType Type2 { get { return type2; } }

        /// <summary>
        /// 制御値
        /// </summary>
        public float Ctrl { get { return ctrl; } }

        /// <summary>
        /// アタック値
        /// </summary>
        public float Atk { get { return atk; } }

        /// <summary>
        /// ディフェンス値
        /// </summary>
        public float Def { get { return def; } }

        /// <summary>
        /// スピード値
        /// </summary>
        public float Spd { get { return spd; } }

        /// <summary>
        /// アシスト値
        /// </summary>
        public float Aid { get { return aid; } }

        /// <summary>
        /// 背景名
        /// </summary>
        public string Background { get { return background; } }

        /// <summary>
        /// 獲得にかかるピース数
        /// </summary>
        public int UnlockPieces { get { return unlockPieces; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">マスターデータ</param>
        public CharaProfileMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                // Both type columns are parsed as int and cast to CharacterType with no range
                // check, so an undefined number is kept as it is.
                this.type1 = (CharacterType)Utility.TryParseInt(masterData[(int)Column.Type1], 0);
                this.type2 = (CharacterType)Utility.TryParseInt(masterData[(int)Column.Type2], 0);
                // The five stat columns, Ctrl through Aid, are parsed as floats with 0 as the
                // second argument.
                this.ctrl = Utility.TryParseFloat(masterData[(int)Column.Ctrl], 0);
                this.atk = Utility.TryParseFloat(masterData[(int)Column.Atk], 0);
                this.def = Utility.TryParseFloat(masterData[(int)Column.Def], 0);
                this.spd = Utility.TryParseFloat(masterData[(int)Column.Spd], 0);
                this.aid = Utility.TryParseFloat(masterData[(int)Column.Aid], 0);
                // Background is stored as the raw column string.
                this.background = masterData[(int)Column.Background];
                this.unlockPieces = Utility.TryParseInt(masterData[(int)Column.UnlockPieces], 0);
            }
            catch (IndexOutOfRangeException iore)
            {
                // This guard lets the message quote column 0 without throwing again when the row
                // is empty.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaProfileMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" CharaProfileMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaProfileMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" CharaProfileMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// Positions run from Id at 0 to UnlockPieces at 10, so a full row has 11 entries. A
        /// 10-entry row fails at UnlockPieces.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,

            CharacterId,

            Type1,

            Type2,

            Ctrl,

            Atk,

            Def,

            Spd,

            Aid,

            Background,

            UnlockPieces
        }
    }
}
