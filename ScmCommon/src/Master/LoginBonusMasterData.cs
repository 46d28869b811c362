/*
 * Builds one login bonus row from the cells of a split CSV line, reading the ID and the login day
 * by column position; LoginBonusMaster then indexes the rows by that day. A row with fewer cells
 * than Column needs is rethrown as IndexOutOfRangeException whose message quotes the row's first
 * cell, so the failing line can be found.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One login bonus row: the login day it is given on.
    /// </summary>
    public class LoginBonusMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int progress;

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// ログイン日数
        /// </summary>
        public int Progress { get { return progress; } }

        public LoginBonusMasterData(string[] masterData)
        {
            try
            {
                // A cell that is blank, non-numeric or outside the int range becomes 0 instead of
                // failing, so a typo yields ID 0 or day 0.
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.progress = Utility.TryParseInt(masterData[(int)Column.Progress], 0);
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // The first cell exists whenever the array is non-empty, so the message can quote
                // it; with zero cells the Empty text is used.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" LoginBonusMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" LoginBonusMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" LoginBonusMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" LoginBonusMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// Member values are zero-based CSV column indexes. A row needs at least 2 columns.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Progress,
        }
    }
}
