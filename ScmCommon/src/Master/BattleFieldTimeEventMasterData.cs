/*
 * Builds one time event row from cells 0 to 2 of a master CSV line: an ID, a time and a flag.
 * Numbers parse through Utility.TryParseInt, so unreadable cells become 0. A row with fewer than
 * three cells is rethrown with its first cell in the message.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One battle field time event row. IsRemaining tells whether Time counts the time remaining
    /// or the time elapsed.
    /// </summary>
    public class BattleFieldTimeEventMasterData : IScmMasterData
    {
        /// <summary>
        /// Values are cell indices, so the members must stay in the file's column order.
        /// </summary>
        private enum Column : byte
        {
            ID = 0,
            Time,
            IsRemaining,
        }

        private readonly int id;
        private readonly int time;
        private readonly bool isRemaining;

        public int ID { get { return this.id; } }
        public int Time { get { return this.time; } }
        public bool IsRemaining { get { return this.isRemaining; } }

        public BattleFieldTimeEventMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.time = Utility.TryParseInt(masterData[(byte)(Column.Time)], 0);
                // Only a cell that parses to exactly 1 sets the flag. "1" gives true, while "0",
                // "2", "true" or a blank cell all give false; the last two parse to the default 0.
                this.isRemaining = Utility.TryParseInt(masterData[(byte)(Column.IsRemaining)], 0) == 1;
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldTimeEventMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldTimeEventMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleFieldTimeEventMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleFieldTimeEventMasterData : Empty", e);
                }
            }
        }
    }
}
