/*
 * Builds one immutable item point row from the cells of a master CSV line. It reads the ID from
 * cell 0 and the battle field ID from cell 1. A cell that does not parse as an integer becomes 0
 * rather than failing. A row with too few cells is rethrown with its first cell in the message, so
 * the bad line can be found.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One item point row of a battle field.
    /// </summary>
    public class BattleFieldItemPointMasterData : IScmMasterData
    {
        /// <summary>
        /// Each member's value is the cell index it is read from, so inserting a member shifts
        /// every later column.
        /// </summary>
        private enum Column : byte
        {
            ID = 0,
            BattleFieldId,
        }

        private readonly int id;
        private readonly int battleFieldId;

        public int ID { get { return this.id; } }
        public int BattleFieldId { get { return this.battleFieldId; } }

        public BattleFieldItemPointMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.battleFieldId = Utility.TryParseInt(masterData[(byte)(Column.BattleFieldId)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldItemPointMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldItemPointMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleFieldItemPointMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleFieldItemPointMasterData : Empty", e);
                }
            }
        }
    }
}
