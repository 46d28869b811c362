/*
 * Singleton master for character name rows. Each row is kept by its ID and also by CharacterId,
 * which allows one name row per character. A reload clears both indexes before parsing. An
 * unreadable file returns false and leaves them empty.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class CharaNameMaster : Master.ScmMaster<CharaNameMasterData>
    {
        private static readonly CharaNameMaster instance = new CharaNameMaster();
        /// <summary>
        /// Static, and maps each CharacterId to a single name row. A repeated CharacterId throws
        /// instead of overwriting the earlier row.
        /// </summary>
        private static Dictionary<int, CharaNameMasterData> charaIdDic = new Dictionary<int, CharaNameMasterData>();

        public override string Filename { get { return "xw_character_names.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static CharaNameMaster Instance { get { return instance; } }

        private CharaNameMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, CharaNameMasterData> createMasterData()
        {
            return new Dictionary<int, CharaNameMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            charaIdDic.Clear();
            Dictionary<int, string[]> masterDataCSVDic;
            if (Utility.ConvertCSVToDictionary(filePath, out masterDataCSVDic))
            {
                foreach (var row in masterDataCSVDic.Values)
                {
                    var data = new CharaNameMasterData(row);
                    try
                    {
                        // A repeated ID and a repeated CharacterId both land in this catch. The
                        // rethrown message names only the row's ID, whichever key clashed.
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            "CharaNameMasterData Key overlaps." + data.ID,
                            e);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        private void addMasterData(CharaNameMasterData data)
        {
            // A duplicate CharacterId throws after this add, leaving that row in masterData but
            // out of the character index.
            masterData.Add(data.ID, data);
            charaIdDic.Add(data.CharacterId, data);
        }

        public bool TryGetMasterDataByCharacterId(int characterId, out CharaNameMasterData charaNameMaster)
        {
            // Returns false with a null out value when the character has no name row.
            return charaIdDic.TryGetValue(characterId, out charaNameMaster);
        }
    }
}
