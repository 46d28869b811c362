/*
 * Reads one row of text cells into a read-only price record of an id, a rank, a power-up level and
 * a price, all parsed as ints in the constructor. Failures from a short row or a FormatException
 * are rethrown with the row's first cell quoted, or with an Empty message when the row has no
 * cells.
 */
namespace Scm.Common.XwMaster
{
    using System;

    public class CharaPowerupPriceMasterData : Scm.Common.Master.IScmMasterData
    {
        /// <summary>
        /// Id is index 0, Rank 1, PowerupLevel 2 and Price 3, so a row needs at least four cells.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Rank,
            PowerupLevel,
            Price
        }

        private readonly int id;
        private readonly int rank;
        private readonly int powerupLevel;
        private readonly int price;

        public int ID { get { return this.id; } }
        public int Rank { get { return this.rank; } }
        public int PowerupLevel { get { return this.powerupLevel; } }
        public int Price { get { return this.price; } }
       
        public CharaPowerupPriceMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
                this.powerupLevel = Utility.TryParseInt(masterData[(int)Column.PowerupLevel], 0);
                // Price is the last cell, so a three-cell row fails here after the other three
                // fields are already set, and no record is returned.
                this.price = Utility.TryParseInt(masterData[(int)Column.Price], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                // A null array is not handled here; it fails with NullReferenceException on the
                // first read.
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaPowerupPriceMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaPowerupPriceMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaPowerupPriceMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaPowerupPriceMasterData : Empty", ex);
            }
        }
    }
}
