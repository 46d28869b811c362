/*
 * Loads per-level character rows into one shared instance and builds two indexes from them: a
 * character-to-level map for lookups by character and level, and a set of every row's
 * SpecialSkillId. ReadMasterData clears all three structures and refills them. It throws on a
 * repeated row ID or a repeated character and level pair. The level lookups, the sorted level list
 * and IsSpecialSkill all read whatever the last load left.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    public sealed class CharaLevelMaster : ScmMaster<CharaLevelMasterData>
    {
        public override string Filename
        {
            get
            {
                return "character_levels.csv";
            }
        }

        public static CharaLevelMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Keyed by CharacterId, then by Level, so each character and level pair maps to exactly
        /// one row.
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaLevelMasterData>> levelMasterData = new Dictionary<int, Dictionary<int, CharaLevelMasterData>>();
        /// <summary>
        /// Holds each distinct SpecialSkillId seen across rows; the set ignores repeats, so many
        /// levels can share one skill without an error.
        /// </summary>
        private HashSet<int> specialSkillList = new HashSet<int>();

        private CharaLevelMaster() { }

        private static readonly CharaLevelMaster instance = new CharaLevelMaster();

        protected override Dictionary<int, CharaLevelMasterData> createMasterData()
        {
            return new Dictionary<int, CharaLevelMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            levelMasterData.Clear();
            specialSkillList.Clear();

            Dictionary<int, string[]> stringArrayDic;
            if (Utility.ConvertCSVToDictionary(filePath, out stringArrayDic))
            {
                // 各データにする
                foreach (string[] strArr in stringArrayDic.Values)
                {
                    CharaLevelMasterData newData = new CharaLevelMasterData(strArr);

                    try
                    {
                        masterData.Add(newData.ID, newData);
                        specialSkillList.Add(newData.SpecialSkillId);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(CharaLevelMasterData) + "Key overlaps." + newData.ID, e);
                    }

                    // By this point the row is already in masterData and specialSkillList, so when
                    // a repeated character and level pair throws, those two structures still hold
                    // it.
                    Dictionary<int, CharaLevelMasterData> dic;
                    try
                    {
                        if (levelMasterData.TryGetValue(newData.CharacterId, out dic))
                        {
                            dic.Add(newData.Level, newData);
                        }
                        else
                        {
                            dic = new Dictionary<int, CharaLevelMasterData>();
                            dic.Add(newData.Level, newData);
                            levelMasterData.Add(newData.CharacterId, dic);
                        }

                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(CharaLevelMasterData) + "CharaId=" + newData.CharacterId + " and Level= " + newData.Level + " Dic Key overlaps.", e);

                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// キャラIDとレベルからマスタデータを取得する
        /// </summary>
        public bool TryGetMasterData(int characterId, int level, out CharaLevelMasterData data)
        {
            // data is null whenever false is returned, whether the character or the level is the
            // one missing.
            data = null;
            Dictionary<int, CharaLevelMasterData> dic;

            if (levelMasterData.TryGetValue(characterId, out dic))
            {
                return dic.TryGetValue(level, out data);
            }
            return false;
        }

        public List<CharaLevelMasterData> GetLevelListByCharacterId(int characterId)
        {
            Dictionary<int, CharaLevelMasterData> dic;

            if (levelMasterData.TryGetValue(characterId, out dic))
            {
                // The list is a fresh copy sorted by ascending Level, so levels stored as 3, 1, 2
                // come back as 1, 2, 3; an unknown character gives an empty list, not null.
                var data = dic.Values.ToList();
                data.Sort((x, y) => Math.Sign(x.Level - y.Level));
                return data;
            }

            return new List<CharaLevelMasterData>();
        }

        /// <summary>
        /// 特殊スキルか判定する
        /// </summary>
        public bool IsSpecialSkill(int skillId)
        {
            return specialSkillList.Contains(skillId);
        }
    }
}
