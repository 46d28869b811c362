/*
 * Loads character rank rows from a CSV file and indexes them by character ID and then by rank, so
 * each row is found by its (character, rank) pair. ReadMasterData must run before TryGetMasterData
 * or IsValid can return anything. Each read empties the nested cache first, and a second row with
 * the same pair stops the load with an exception.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class CharaRankMaster : ScmMaster<CharaRankMasterData>
    {
		/** Singleton object. */
        private static readonly CharaRankMaster instance = new CharaRankMaster();

        /** Get an instance of this master. */
        public static CharaRankMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_character_ranks.csv"; } }


        /** キャラクターIDで検索するためのキャッシュ */
        private Dictionary<int, Dictionary<int, CharaRankMasterData>> characterRankDic =
            new Dictionary<int, Dictionary<int, CharaRankMasterData>>();


        private CharaRankMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, CharaRankMasterData> createMasterData()
        {
            return new Dictionary<int, CharaRankMasterData>();
        }
		

        /** Read master data from csv file into memory. */
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();

            // Emptied before parsing so ranks from an earlier read do not survive; if the CSV
            // conversion below fails, the cache stays empty and every lookup returns false.
            characterRankDic.Clear();
            
            Dictionary<int, string[]> rows;
            if (Utility.ConvertCSVToDictionary(filePath, out rows))
            {
                foreach (var row in rows.Values)
                {
                    var data = new CharaRankMasterData(row);

                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Dictionary.Add throws ArgumentException when the rank already exists for
                        // that character; it is rethrown naming both keys, with the original kept
                        // as the inner exception.
                        throw new ArgumentException(typeof(CharaRankMasterData) +
                            " CharacterId=" + data.CharacterID + ",Rank=" + data.Rank +
                            " overlaped.", e);
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Creates the per-character rank dictionary the first time a character ID is seen, then
        /// adds the row under its rank.
        /// </summary>
        private void addMasterData(CharaRankMasterData data)
        {
            Dictionary<int, CharaRankMasterData> rankDic;
            if (!characterRankDic.TryGetValue(data.CharacterID, out rankDic))
            {
                rankDic = new Dictionary<int, CharaRankMasterData>();
                characterRankDic.Add(data.CharacterID, rankDic);
            }

            rankDic.Add(data.Rank, data);
        }


        /// <summary>
        /// Both levels must match: an unknown character, or an unknown rank for a known character,
        /// yields false with masterData set to null.
        /// </summary>
        public bool TryGetMasterData(int characterId, int rank, out CharaRankMasterData masterData)
        {
            Dictionary<int, CharaRankMasterData> rankDic;
            if (characterRankDic.TryGetValue(characterId, out rankDic))
            {
                if (rankDic.TryGetValue(rank, out masterData))
                {
                    return true;
                }
            }

            masterData = null;
            return false;
        }


        /// <summary>
        /// Same two-level check as TryGetMasterData, without handing back the row.
        /// </summary>
        public bool IsValid(int characterId, int rank)
        {
            Dictionary<int, CharaRankMasterData> rankDic;
            if (characterRankDic.TryGetValue(characterId, out rankDic))
            {
                return rankDic.ContainsKey(rank);
            }

            return false;
        }
    }
}
