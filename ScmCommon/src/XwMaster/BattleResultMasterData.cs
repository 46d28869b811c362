/*
 * Builds a battle-result definition from one master row: an id, a name and five 0/1 flags that are
 * folded into a list of the BattleResult values the definition covers. The row constructor parses
 * the columns in Column order. It then appends one enum value for each flag equal to 1, always in
 * the fixed order CompleteWin, Win, Draw, Lose, CompleteDefeat. A parameterless constructor builds
 * a definition covering all five results. Column-count and format errors are rethrown with the
 * row's first column in the message.
 */
using System.Collections.Generic;
using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 戦闘結果マスターデータクラス
    /// </summary>
    public class BattleResultMasterData : IScmMasterData
    {
        /// <summary>
        /// 戦闘結果ID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 戦闘結果名
        /// </summary>
        private readonly string name;
        public string Name { get { return this.name; } }

        /// <summary>
        /// 完全勝利フラグ
        /// </summary>
        private readonly bool completeWinFlag;

        /// <summary>
        /// 勝利フラグ
        /// </summary>
        private readonly bool winFlag;

        /// <summary>
        /// 引き分けフラグ
        /// </summary>
        private readonly bool drawFlag;

        /// <summary>
        /// 敗北フラグ
        /// </summary>
        private readonly bool loseFlag;

        /// <summary>
        /// 完全敗北フラグ
        /// </summary>
        private readonly bool completeDefeatFlag;

        /// <summary>
        /// 戦闘結果リスト
        /// </summary>
        private readonly List<BattleResult> resultList = new List<BattleResult>();
        /// <summary>
        /// The getter hands out the list itself, so a caller that adds or removes entries changes
        /// this definition for every other reader.
        /// </summary>
        public List<BattleResult> ResultList { get { return this.resultList; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">BattleResult用マスターデータ</param>
        public BattleResultMasterData(string[] masterData)
        {
            try
            {
                // マスターデータ反映
                this.id = masterData[(int)BattleResultMasterData.Column.Id].TryParseInt();
                this.name = masterData[(int)BattleResultMasterData.Column.Name];
                // A flag is set only when its column parses to exactly 1. A value such as 2 or 0
                // leaves it false.
                this.completeWinFlag = (masterData[(int)BattleResultMasterData.Column.CompleteWinFlag].TryParseInt() == 1);
                this.winFlag = (masterData[(int)BattleResultMasterData.Column.WinFlag].TryParseInt() == 1);
                this.drawFlag = (masterData[(int)BattleResultMasterData.Column.DrawFlag].TryParseInt() == 1);
                this.loseFlag = (masterData[(int)BattleResultMasterData.Column.LoseFlag].TryParseInt() == 1);
                this.completeDefeatFlag = (masterData[(int)BattleResultMasterData.Column.CompleteDefeatFlag].TryParseInt() == 1);

                // For example, a row "3,Name,0,1,1,0,0" sets winFlag and drawFlag, so resultList
                // becomes [Win, Draw]. A row with every flag 0 yields an empty list.
                if (this.completeWinFlag == true)
                {
                    this.resultList.Add(BattleResult.CompleteWin);
                }
                if (this.winFlag == true)
                {
                    this.resultList.Add(BattleResult.Win);
                }
                if (this.drawFlag == true)
                {
                    this.resultList.Add(BattleResult.Draw);
                }
                if (this.loseFlag == true)
                {
                    this.resultList.Add(BattleResult.Lose);
                }
                if (this.completeDefeatFlag == true)
                {
                    this.resultList.Add(BattleResult.CompleteDefeat);
                }
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first column, read as text, is appended so the failing row can be
                // identified. An empty array has no first column, hence the separate message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleResultMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleResultMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleResultMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleResultMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BattleResultMasterData()
        {
            // Builds a definition that matches every result: id 0, an empty name and all five
            // results in the list. The private flags stay at their default false, and only
            // ResultList reflects the coverage.
            this.id = 0;
            this.name = string.Empty;

            // 全ての結果を対象の結果とする
            this.resultList.Add(BattleResult.CompleteWin);
            this.resultList.Add(BattleResult.Win);
            this.resultList.Add(BattleResult.Draw);
            this.resultList.Add(BattleResult.Lose);
            this.resultList.Add(BattleResult.CompleteDefeat);
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// These are column indexes within a row. The highest one read is 6, so a row needs at
            /// least seven columns.
            /// </summary>
            Id = 0,
            Name = 1,
            CompleteWinFlag = 2,
            WinFlag = 3,
            DrawFlag = 4,
            LoseFlag = 5,
            CompleteDefeatFlag = 6,
        }
    }
}
