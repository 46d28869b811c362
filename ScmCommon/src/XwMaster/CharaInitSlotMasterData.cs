/*
 * Turns one row of split text cells into a read-only record holding an id, a slot count and a
 * probability, all read once in the constructor. The Column enum fixes which cell feeds each
 * field. A row that is too short, or whose parsing raises FormatException, is rethrown with the
 * first cell quoted so the bad row can be found.
 */
namespace Scm.Common.XwMaster
{
    using System;

    public class CharaInitSlotMasterData: Scm.Common.Master.IScmMasterData
    {
        /// <summary>
        /// Declaration order gives the cell index: Id is 0, SlotNum 1 and Probability 2, so a row
        /// needs at least three cells.
        /// </summary>
        private enum Column : byte
        {
            Id,
            SlotNum,
            Probability
        }

        private readonly int id;
        private readonly int slotNum;
        private readonly int probability;

        public int ID { get { return this.id; } }
        public int SlotNum { get { return this.slotNum; } }
        public int Probability { get { return this.probability; } }

        public CharaInitSlotMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.slotNum = Utility.TryParseInt(masterData[(int)Column.SlotNum], 0);
                this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                // A row with no cells has no first cell to quote, so it gets the Empty message
                // instead of indexing again; the original exception stays attached as the inner
                // exception.
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaInitSlotMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaInitSlotMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaInitSlotMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaInitSlotMasterData : Empty", ex);
            }
        }
    }
}
