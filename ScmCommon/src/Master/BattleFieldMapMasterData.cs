/*
 * Builds one battle field map row that holds only an ID, read from cell 0 of a master CSV line;
 * cells after the first are ignored. A non-numeric ID parses to 0. An empty row is rethrown as an
 * IndexOutOfRangeException whose message says Empty instead of naming the row.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One battle field map row.
    /// </summary>
    public class BattleFieldMapMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            ID = 0,
        }

        private readonly int id;

        public int ID { get { return this.id; } }

        public BattleFieldMapMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first cell is put into the message so the failing line can be found in the
                // CSV.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldMapMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldMapMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleFieldMapMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleFieldMapMasterData : Empty", e);
                }
            }
        }
    }
}
