/*
 * Builds one round row linking a battle field ID to a round number, read from cells 0 to 2 of a
 * master CSV line. Each cell goes through Utility.TryParseInt, so a blank or non-numeric cell
 * yields 0; a round cell of "x" gives round 0. A row with fewer than three cells throws
 * IndexOutOfRangeException, which is rethrown with the row's first cell.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One round row of a battle field.
    /// </summary>
    public class BattleFieldRoundMasterData : IScmMasterData
    {
        /// <summary>
        /// Member order fixes the cell each value comes from: ID is 0, BattleFieldID 1 and Round 2.
        /// </summary>
        private enum Column : byte
        {
            ID = 0,
            BattleFieldID,
            Round,
        }

        private readonly int id;
        private readonly int battleFieldId;
        private readonly int round;

        public int ID { get { return this.id; } }
        public int BattleFieldID { get { return this.battleFieldId; } }
        public int Round { get { return this.round; } }

        public BattleFieldRoundMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.battleFieldId = Utility.TryParseInt(masterData[(byte)(Column.BattleFieldID)], 0);
                // Round is read last, so a two-cell row fails here after the ID and battle field
                // ID have already been parsed.
                this.round = Utility.TryParseInt(masterData[(byte)(Column.Round)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldRoundMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldRoundMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleFieldRoundMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleFieldRoundMasterData : Empty", e);
                }
            }
        }
    }
}
