/*
 * Holds a character's description text in several languages, parsed from one row that carries an
 * id, a character id and the translated strings. The translations go into a dictionary keyed by
 * Language. The Description getter returns the entry for Utility.Language, or the
 * ChineseSimplified entry when that language has no key. Index and format errors during parsing
 * are rethrown with the class name and, for a non-empty row, the row's id text.
 */
using System;
using Scm.Common.Master;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラクター説明文のマスタデータ
    /// </summary>
    public class CharaDescriptionMasterData : IScmMasterData
    {
        //////////////////////// カラム番号定義
        private enum Column : byte
        {
            /// <summary>
            /// Positions 0 to 5 are Id, CharacterId, Description, English, ChineseTraditional and
            /// ChineseSimplified, and all six must be present.
            /// </summary>
            Id = 0,
            CharacterId,
            Description,
            English,
            ChineseTraditional,
            ChineseSimplified,
        }

        /////////////////////// プロパティ
        private readonly int id;
        public int ID { get { return id; } }

        private readonly int characterId;
        public int CharacterId { get { return characterId; } }

        public string Description
        {
            get
            {
                // After construction the dictionary has keys only for ChineseSimplified, English
                // and ChineseTraditional, so any other current language falls back to the
                // ChineseSimplified text.
                if(multiLanguageDic.ContainsKey(Utility.Language))
                {
                    return multiLanguageDic[Utility.Language];
                }
                else
                {
                    return multiLanguageDic[Language.ChineseSimplified];
                }
            }
        }
        /// <summary>
        /// Seeded with a ChineseSimplified key so that the getter's fallback lookup always finds an
        /// entry, even though the constructor overwrites that key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>()
        {
            {Language.ChineseSimplified, ""},
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">マスタデータ</param>

        public CharaDescriptionMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId]);
                multiLanguageDic[Language.ChineseSimplified] = masterData[(int)Column.Description];
                multiLanguageDic[Language.English] = masterData[(int)Column.English];
                multiLanguageDic[Language.ChineseTraditional] = masterData[(int)Column.ChineseTraditional];
                multiLanguageDic[Language.ChineseSimplified] = masterData[(int)Column.ChineseSimplified];
            }
            catch (IndexOutOfRangeException e)
            {
                // Field 0 is added to the message only when the row has one, because on an empty
                // row that read would throw again inside this handler.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" CharaDescriptionMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" CharaDescriptionMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" CharaDescriptionMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" CharaDescriptionMasterData : Empty", e);
                }
            }
        }
    }
}
