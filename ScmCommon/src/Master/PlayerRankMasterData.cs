/*
 * Builds one player rank row from the cells of a split CSV line, reading six columns by position
 * into read-only fields. Numeric cells go through the lenient parsers of Utility, so a bad cell
 * yields 0 rather than an error. A row shorter than six cells is rethrown as
 * IndexOutOfRangeException, with the first cell's text or the word Empty in the message.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One player rank row: the rank, the score it needs, the win bonus, the lose penalty and a
    /// disable flag.
    /// </summary>
    public class PlayerRankMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int rank;
        private readonly long exp;
        private readonly int winBonus;
        private readonly int losePenalty;
        private readonly bool disableFlag;

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// プレイヤーの階級
        /// </summary>
        public int Rank { get { return rank; } }

        /// <summary>
        /// 階級に必要なスコア
        /// </summary>
        public long Exp { get { return exp; } }

        /// <summary>
        /// 勝利ボーナス
        /// </summary>
        public int WinBonus { get { return winBonus; } }

        /// <summary>
        /// 敗北ペナルティ
        /// </summary>
        public int LosePenalty { get { return losePenalty; } }

        /// <summary>
        /// 無効化フラグ
        /// </summary>
        public bool DisableFlag { get { return disableFlag; } }

        public PlayerRankMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
                // Exp is parsed as unsigned, so negative text such as "-5" does not parse and Exp
                // becomes 0, while the int columns read the same "-5" as -5.
                this.exp = (long)Utility.TryParseULong(masterData[(int)Column.Exp], 0);
                this.winBonus = Utility.TryParseInt(masterData[(int)Column.WinBonus], 0);
                this.losePenalty = Utility.TryParseInt(masterData[(int)Column.LosePenalty], 0);
                // Any nonzero integer counts as disabled: 1 and -1 both give true, while 0, a
                // blank or a non-numeric cell gives false.
                this.disableFlag = (Utility.TryParseInt(masterData[(int)Column.DisableFlag], 0) != 0);
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // The first cell exists whenever the array is non-empty, so the message can quote
                // it; with zero cells the Empty text is used.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" PlayerRankMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" PlayerRankMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" PlayerRankMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" PlayerRankMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// Member values are zero-based CSV column indexes. A row needs at least 6 columns.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Rank,
            Exp,
            WinBonus,
            LosePenalty,
            DisableFlag,
        }
    }
}
