/*
 * Parses one row of the character obtain table into an id, a character id and an obtain type;
 * CharaObtainMaster groups characters by that type. Errors from a short or badly formatted row are
 * re-thrown with the row's first column added.
 */
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public class CharaObtainMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int characterId;
        private readonly ObtainType obtainType;

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public int CharacterId { get { return characterId; } }

        /// <summary>
        /// キャラ入手タイプ
        /// </summary>
        public ObtainType ObtainType { get { return obtainType; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">マスターデータ</param>
        public CharaObtainMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                // The parsed integer is cast straight to ObtainType, so any number is accepted. A
                // value with no member matches no case in CharaObtainMaster.ReadMasterData.
                this.obtainType = (ObtainType)Utility.TryParseInt(masterData[(int)Column.ObtainType], 0);
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // The message reads column 0, which exists only when Length is above 0. Without
                // this check an empty row would throw again inside the handler.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaObtainMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" CharaObtainMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaObtainMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" CharaObtainMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// Row layout is Id at 0, CharacterId at 1 and ObtainType at 2, so a row needs at least
        /// three entries.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,

            CharacterId,

            ObtainType,
        }
    }
}
