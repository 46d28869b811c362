/*
 * Stores four ints read from one row of text cells: an id, a rank, a power-up level and an
 * experience gain. Each is fixed in the constructor. A row that is too short, or a FormatException
 * while parsing, is rethrown with the row's first cell in the message so the bad row can be found.
 */
namespace Scm.Common.XwMaster
{
    using System;

    public class CharaPowerupExperienceMasterData: Scm.Common.Master.IScmMasterData
    {

        /// <summary>
        /// Id is index 0, Rank 1, PowerupLevel 2 and ExpGain 3; the order of these members is the
        /// cell order the constructor reads.
        /// </summary>
        private enum Column:byte
        {
            Id,
            Rank,
            PowerupLevel,
            ExpGain
        }

        private readonly int id;
        private readonly int rank;
        private readonly int powerupLevel;
        private readonly int expGain;

        public int ID { get { return this.id; } }
        public int Rank { get { return this.rank; } }
        public int PowerupLevel { get { return this.powerupLevel; } }
        public int ExpGain { get { return this.expGain; } }

        public CharaPowerupExperienceMasterData(string[] masterData)
        {
            try
            {
                // Each cell goes through Utility.TryParseInt with 0 as the second argument, and a
                // missing cell throws IndexOutOfRangeException before that call is made.
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
                this.powerupLevel = Utility.TryParseInt(masterData[(int)Column.PowerupLevel], 0);
                this.expGain = Utility.TryParseInt(masterData[(int)Column.ExpGain], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                // An empty row has no cell 0 to quote, so it takes the Empty message instead.
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaPowerupExperienceMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaPowerupExperienceMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaPowerupExperienceMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaPowerupExperienceMasterData : Empty", ex);
            }
        }
    }
}
