/*
 * Reads one row of text cells into a read-only record of a power-up bonus outcome: an id, a
 * PowerupResult value, a probability and a float experience bonus. All fields are set in the
 * constructor. Short or badly formatted rows are rethrown with the row's first cell in the
 * message.
 */
namespace Scm.Common.XwMaster
{
    using System;
    using Scm.Common.GameParameter;

    public class CharaPowerupBonusMasterData: Scm.Common.Master.IScmMasterData
    {
        /// <summary>
        /// Name at index 1 sits between Id and PowerupResultId, so PowerupResultId is index 2,
        /// Probability 3 and ExpBonus 4, and a row needs five cells.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Name,
            PowerupResultId,
            Probability,
            ExpBonus
        }

        private readonly int id;
        private readonly float expBonus;
        private readonly int probability;
        private readonly PowerupResult powerupResult;

        public int ID { get { return this.id; } }
        public float ExpBonus { get { return this.expBonus; } }
        public int Probability { get { return this.probability; } }
        public PowerupResult PowerupResult { get { return this.powerupResult; } }

        public CharaPowerupBonusMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // The parsed int is narrowed to byte before it becomes a PowerupResult. In the
                // default unchecked context 258 becomes 2, and a number with no named enum member
                // is still stored.
                this.powerupResult = (PowerupResult)(byte)Utility.TryParseInt(masterData[(int)Column.PowerupResultId], 0);
                // ExpBonus at index 4 is read before Probability at index 3, so with a four-cell
                // row it is this read that throws.
                this.expBonus = Utility.TryParseFloat(masterData[(int)Column.ExpBonus], 0);
                this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                // Quotes cell 0, the Id cell, and keeps the original exception as the inner one.
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaPowerupLevelBonusMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaPowerupLevelBonusMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaPowerupLevelBonusMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaPowerupLevelBonusMasterData : Empty", ex);
            }
        }
    }

}
