/*
 * Player ranks are read from a CSV into two indexes: masterData keyed by Rank, and rankTable
 * sorted by Exp, which serves as each rank's score threshold. The score queries check MaxScore
 * first and then search rankTable with Utility.FindFirstIndexLessThanOrEqualTo. An index outside
 * the table falls back to 1. MaxScore and MaxRank are set only by ReadMasterData, so that method
 * must run before any score query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    /// <summary>プレイヤー階級表</summary>
    public sealed class PlayerRankMaster : ScmMaster<PlayerRankMasterData>
    {
        public override string Filename
        {
            get
            {
                return "player_ranks.csv";
            }
        }

        private static readonly PlayerRankMaster instance = new PlayerRankMaster();

        /// <summary>
        /// SortedList keeps the Exp keys in ascending order, which the index search in the score
        /// queries works on.
        /// </summary>
        private SortedList<long, PlayerRankMasterData> rankTable = new SortedList<long, PlayerRankMasterData>();

        public static PlayerRankMaster Instance
        {
            get
            {
                return instance;
            }
        }

        public int Count
        {
            get
            {
                return this.masterData.Count;
            }
        }

        /// <summary>
        /// This is the largest Exp in rankTable. Scores at or above it skip the search entirely.
        /// </summary>
        public long MaxScore { get; private set; }

        /// <summary>
        /// This is the highest Rank number, which need not belong to the row with MaxScore.
        /// </summary>
        public int MaxRank { get; private set; }

        protected override Dictionary<int, PlayerRankMasterData> createMasterData()
        {
            return new Dictionary<int, PlayerRankMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // This replaces the base loader rather than extending it, so both tables are rebuilt
            // here from scratch.
            this.masterData = this.createMasterData();
            this.masterData.Clear();

            this.rankTable.Clear();

            Dictionary<int, string[]> csv;
            if (Scm.Common.Utility.ConvertCSVToDictionary(filePath, out csv))
            {
                foreach (var row in csv.Values)
                {
                    PlayerRankMasterData data = new PlayerRankMasterData(row);

                    //	無効化されている場合は処理しない
                    if (data.DisableFlag)
                        continue;

                    try
                    {
                        // A repeated Rank throws before rankTable is touched, while a repeated Exp
                        // throws after masterData already holds the row. Either way the exception
                        // is rethrown with the rank appended.
                        this.masterData.Add(data.Rank, data);
                        this.rankTable.Add(data.Exp, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(PlayerRankMasterData) + " Key(Rank) overlaps." + data.Rank, e);
                    }
                }

                // Max throws InvalidOperationException when no enabled rows were read, because the
                // sequence is empty.
                this.MaxScore = this.rankTable.Max(x => x.Key);
                this.MaxRank = this.rankTable.Max(x => x.Value.Rank);

                return true;
            }
            else
            {
                return false;
            }
        }

        public PlayerRankMasterData GetRank(int rank)
        {
            PlayerRankMasterData val;
            this.masterData.TryGetValue(rank, out val);

            return val;
        }

        public int GetRankByScore(long score)
        {
            // Example: with thresholds 0, 100 and 500 and MaxRank 3, a score of 600 returns 3
            // without searching.
            if (score >= this.MaxScore)
                return this.MaxRank;

            int idx = Scm.Common.Utility.FindFirstIndexLessThanOrEqualTo(this.rankTable, score);
            if (idx < 0)
                return 1;
            if (idx >= this.rankTable.Count)
                return 1;

            var rankMasterData = this.rankTable.Values[idx];
            return rankMasterData.Rank;
        }

        public int GetWinBonusByScore(long score)
        {
            // At or above the top threshold, the win bonus is 0. An index outside the table yields
            // 1, the same fallback literal used for rank.
            if (score >= this.MaxScore)
                return 0;

            int idx = Scm.Common.Utility.FindFirstIndexLessThanOrEqualTo(this.rankTable, score);
            if (idx < 0)
                return 1;
            if (idx >= this.rankTable.Count)
                return 1;

            var rankMasterData = this.rankTable.Values[idx];
            return rankMasterData.WinBonus;
        }

        public int GetLosePenaltyByScore(long score)
        {
            if (score >= this.MaxScore)
                return 0;
            // Zero or negative scores never lose points, so no lookup is done for them.
            if (score <= 0)
                return 0;

            int idx = Scm.Common.Utility.FindFirstIndexLessThanOrEqualTo(this.rankTable, score);
            if (idx < 0)
                return 1;
            if (idx >= this.rankTable.Count)
                return 1;

            var rankMasterData = this.rankTable.Values[idx];
            return rankMasterData.LosePenalty;
        }

        public long GetNextScore(int rank)
        {
            // The required score is read from the next rank's Exp. This assumes ranks are
            // consecutive integers, because a gap after rank gives -1 just as the top rank does.
            var rankMaster = this.GetRank(rank + 1);
            if (rankMaster == null)
            {
                // 現在の階級が最高なので
                return -1L;
            }

            return rankMaster.Exp;

        }
        public int[] GetAllRanks()
        {
            // Keys come back in dictionary order, not sorted by rank.
            return this.masterData.Keys.ToArray();
        }
    }
}
