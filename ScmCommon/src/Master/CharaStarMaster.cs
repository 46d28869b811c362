/*
 * Models character experience as a ladder of star entries ordered by Level then NextExp, where
 * NextExp is the cumulative experience needed to leave an entry and 0 or less marks the top.
 * ReadMasterData builds the sorted array and a star-to-first-ID table, and every exp and level
 * query except GetStarByID and GetLevelByID walks that array by position. Those array walks need a
 * successful read first, or they dereference a null array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scm.Common.Util;

namespace Scm.Common.Master
{
    public sealed class CharaStarMaster : ScmMaster<CharaStarMasterData>
    {
        public override string Filename
        {
            get { return "character_stars.csv"; }
        }

        /// <summary>
        /// Returns the master-data keys, which are entry IDs, in dictionary order.
        /// </summary>
        public int[] AllStars
        {
            get
            {
                return masterData.Keys.ToArray();
            }
        }

        private static readonly CharaStarMaster instance = new CharaStarMaster();

        public static CharaStarMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Entries sorted by Level, then NextExp; array positions give the ladder order used by
        /// every exp calculation.
        /// </summary>
        private CharaStarMasterData[] _sortedDataList;

        public int GetStarByID(int starId)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(starId, out data))
            {
                return 0;
            }

            return data.Star;
        }

        public int GetLevelByID(int starId)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(starId, out data))
            {
                return 0;
            }

            return data.Level;
        }

        /// <summary>
        /// Walks backward from the entry before index and returns the nearest positive NextExp,
        /// i.e. the cumulative exp at which this entry starts. With NextExp 100, 250, 0 for levels
        /// 1 to 3, index 2 gives 250 and index 0 gives 0.
        /// </summary>
        int GetPrevExp(int index)
        {
            while (index > 0)
            {
                if (_sortedDataList[--index].NextExp > 0)
                    return _sortedDataList[index].NextExp;
            }

            // 前のIDのNextExpが存在しないので、現状のIDの基本値は0
            return 0;
        }

        /// <summary>
        /// Exp width of one entry: with NextExp 100 then 250, level 2 gives 250 − 100 = 150; a top
        /// entry with NextExp 0 gives 0.
        /// </summary>
        public int GetDeltaExp(int starId)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(starId, out data))
            {
                return 0;
            }

            int index = Array.IndexOf(_sortedDataList, data);
            int prevExp = GetPrevExp(index);
            return (data.NextExp == 0) ? 0 : data.NextExp - prevExp;
        }

        /// <summary>
        /// Cumulative exp at which the entry begins, for example 100 for level 2 in the ladder
        /// above.
        /// </summary>
        public int GetBaseExp(int starId)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(starId, out data))
            {
                return 0;
            }

            return GetPrevExp(Array.IndexOf(_sortedDataList, data));
        }

        private Dictionary<int, int> _starIdList = new Dictionary<int, int>();
        /// <summary>
        /// Falls back to ID 1 when no entry has this star value.
        /// </summary>
        public int GetFirstStarIdByQuality(int quality)
        {
            int ret;
            return _starIdList.TryGetValue(quality, out ret) ? ret : 1;
        }

        /// <summary>
        /// Returns the first entry whose Level reaches the requested level, or the last entry when
        /// none does; an empty array makes the final index −1 and throws.
        /// </summary>
        public int GetStarIdByLevel(int level)
        {
            for (int i = 0; i < _sortedDataList.Length; ++i)
            {
                if (_sortedDataList[i].Level >= level)
                {
                    return _sortedDataList[i].ID;
                }
            }

            return _sortedDataList[_sortedDataList.Length - 1].ID;
        }

        /// <summary>
        /// Treats exp as cumulative. Level is counted up from the current entry's Level rather than
        /// read from later entries. Starting at level 1 with 90 exp plus 200: 290 ≥ 100 goes to
        /// level 2, 290 ≥ 250 goes to level 3, and that entry's NextExp of 0 marks the top, so exp
        /// is clamped to 250.
        /// </summary>
        public bool AddExp(int currentStarId, int currentExp, int bonusExp, out int starId, out int level, out int exp)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(currentStarId, out data))
            {
                starId = 0;
                level = 0;
                exp = 0;
                return false;
            }

            int index = Array.IndexOf(_sortedDataList, data);

            exp = currentExp + bonusExp;
            level = data.Level;
            starId = currentStarId;

            // 経験値がマイナスの場合は別処理
            if (bonusExp < 0)
            {
                if (exp < 0)
                {
                    // 現レベルの中で0であればOK
                    exp = 0;
                }

                // 現レベルになるまで戻る
                for (int i = 0; i < _sortedDataList.Length; ++i)
                {
                    var step = _sortedDataList[i];
                    if (step.NextExp == 0)
                        continue;

                    level = step.Level;
                    starId = step.ID;

                    if (exp < step.NextExp)
                        break;
                }

                return true;
            }

            bool reachMaxLevel = false;
            // Stopping at Length keeps index in range; starId then stays at the last entry
            // reached.
            while (index < _sortedDataList.Length && exp >= _sortedDataList[index].NextExp)
            {
                if (_sortedDataList[index].NextExp <= 0)
                {
                    reachMaxLevel = true;
                    break;
                }

                ++level;
                ++index;
                if (index < _sortedDataList.Length)
                {
                    starId = _sortedDataList[index].ID;
                }
            }

            // Caps exp at the threshold of the entry before the top, so surplus exp is dropped.
            if (reachMaxLevel)
            {
                if (index > 0)
                {
                    exp = _sortedDataList[index - 1].NextExp;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0 both for an unknown ID and for the last entry in the ladder.
        /// </summary>
        public int GetNextStarId(int currentStarId)
        {
            CharaStarMasterData data;
            if (!TryGetMasterData(currentStarId, out data))
            {
                return 0;
            }

            int index = Array.IndexOf(_sortedDataList, data);

            if (index + 1 >= _sortedDataList.Length)
            {
                return 0;
            }

            return _sortedDataList[index + 1].ID;
        }

        protected override Dictionary<int, CharaStarMasterData> createMasterData()
        {
            return new Dictionary<int, CharaStarMasterData>();
        }

        /// <summary>
        /// Sorting with subtraction assumes Level and NextExp differences fit in an int.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
                return false;

            _sortedDataList = masterData.Values.ToArray();
            Array.Sort(_sortedDataList, (x, y) =>
            {
                if (x.Level == y.Level)
                    return x.NextExp - y.NextExp;

                return x.Level - y.Level;
            });

            // Because the list is sorted first, each star value maps to the ID of its lowest-level
            // entry.
            _starIdList.Clear();
            foreach (var starData in _sortedDataList)
            {
                if (_starIdList.ContainsKey(starData.Star))
                    continue;

                _starIdList[starData.Star] = starData.ID;
            }

            return true;
        }

    }
}
