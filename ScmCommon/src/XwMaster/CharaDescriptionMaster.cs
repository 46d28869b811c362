/*
 * Singleton master for character description rows. Each load indexes every row twice: by its own
 * ID and by CharacterId. This makes the CharacterId lookup one-to-one. Both indexes are cleared
 * before reading, and a failed CSV conversion returns false with both left empty.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public sealed class CharaDescriptionMaster : Master.ScmMaster<CharaDescriptionMasterData>
    {
        private static readonly CharaDescriptionMaster instance = new CharaDescriptionMaster();
        /// <summary>
        /// Static, and holds exactly one row per CharacterId. A second row with the same
        /// CharacterId stops the load.
        /// </summary>
        private static Dictionary<int, CharaDescriptionMasterData> charaIdDic = new Dictionary<int, CharaDescriptionMasterData>();

        public override string Filename { get { return "xw_character_descriptions.csv"; } }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static CharaDescriptionMaster Instance { get { return instance; } }

        private CharaDescriptionMaster()
        {
            // do nothing.
        }

        protected override Dictionary<int, CharaDescriptionMasterData> createMasterData()
        {
            return new Dictionary<int, CharaDescriptionMasterData>();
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
                    var data = new CharaDescriptionMasterData(row);
                    try
                    {
                        // Both a duplicate ID and a duplicate CharacterId surface here as an
                        // ArgumentException. Both get the same "Key overlaps" message with the
                        // row's ID, and the earlier rows stay loaded.
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            "CharaDescriptionMasterData Key overlaps." + data.ID,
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
        private void addMasterData(CharaDescriptionMasterData data)
        {
            // A duplicate CharacterId throws after this add, leaving that row in masterData but
            // out of the character index.
            masterData.Add(data.ID, data);
            charaIdDic.Add(data.CharacterId, data);
        }

        public bool TryGetMasterDataByCharacterId(int characterId, out CharaDescriptionMasterData charaDescriptionMaster)
        {
            // On a miss the out value is null and the result is false, so callers should test the
            // return value before using the row.
            return charaIdDic.TryGetValue(characterId, out charaDescriptionMaster);
        }
    }
}
