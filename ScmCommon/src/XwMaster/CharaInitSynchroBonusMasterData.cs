/*
 * Builds a read-only record of an id, a bonus point value and a probability from one row of text
 * cells, with every value fixed in the constructor. Errors from a short row or a FormatException
 * are rethrown with the row's first cell in the message, or with an Empty message when the row has
 * no cells.
 */
namespace Scm.Common.XwMaster
{
    using System;

    public class CharaInitSynchroBonusMasterData : Scm.Common.Master.IScmMasterData
    {
        /// <summary>
        /// Id is index 0, BonusPoint 1 and Probability 2; reordering these members changes which
        /// cell each field reads.
        /// </summary>
        private enum Column : byte
        {
            Id,
            BonusPoint,
            Probability
        }

        private readonly int id;
        private readonly int bonusPoint;
        private readonly int probability;

        public int ID { get { return this.id; } }
        public int BonusPoint { get { return this.bonusPoint; } }
        public int Probability { get { return this.probability; } }

        public CharaInitSynchroBonusMasterData(string[] masterData)
        {
            try
            {
                // Each value goes through Utility.TryParseInt with 0 as the second argument, and
                // indexing a missing cell throws IndexOutOfRangeException before that call is
                // made.
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.bonusPoint = Utility.TryParseInt(masterData[(int)Column.BonusPoint], 0);
                this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaInitSynchroBonusMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaInitSynchroBonusMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                // Quotes cell 0, the Id cell, so the failing row can be traced.
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaInitSynchroBonusMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaInitSynchroBonusMasterData : Empty", ex);
            }
        }
    }
}
