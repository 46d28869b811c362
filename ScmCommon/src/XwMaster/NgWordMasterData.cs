/*
 * Holds one NG word row: a parsed id and the word cell kept as given, read at the positions of the
 * Column enum.
 */
using System;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// ng word master data
    /// </summary>
    public class NgWordMasterData:IScmMasterData
    {
        private readonly int id;
        private readonly string name;

        public int ID{
			get{ return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public NgWordMasterData(string[] masterData)
        {
            try
			{
				this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" NgWordMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" NgWordMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" NgWordMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" NgWordMasterData : Empty", e);
				}
			}
        }

        /// <summary>
        /// The enum is protected rather than private, so derived classes can read cells by the same
        /// indices. A row needs at least two cells, or the constructor rethrows with the class name
        /// and the first cell.
        /// </summary>
        protected enum Column : byte
        {
            Id,
            Name,
        }
    }
}
