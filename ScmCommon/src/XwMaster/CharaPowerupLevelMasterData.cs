/*
 * Holds one row of the character power-up level table, built from an array of cells whose
 * positions are fixed by the private Column enum. The constructor reads each cell at the byte
 * value of its Column member and parses it with Utility.TryParseInt, passing 0 as the second
 * argument. After construction the four values are read-only. A short row or a format failure is
 * rethrown with the class name and the row's first cell.
 */
using System;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;


namespace Scm.Common.XwMaster
{
    public class CharaPowerupLevelMasterData : IScmMasterData
    {
        private readonly int	id;
        private readonly int	rank;
        private readonly int 	powerupLevel;
        private readonly int 	exp;

		public int ID{
			get{ return id; }
		}
        public int Rank
        {
            get { return rank; }
        }
        public int PowerupLevel
        {
            get { return powerupLevel; }
        }
        public int Exp
        {
            get { return exp; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData"></param>
        public CharaPowerupLevelMasterData(string[] masterData)
        {
            // An IndexOutOfRangeException here means the row has fewer cells than Column needs;
            // Exp is index 3, so at least four cells are required.
            try
            {
                this.id 		= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.rank 		= Utility.TryParseInt(masterData[(byte)Column.Rank], 0);
                this.powerupLevel 	= Utility.TryParseInt(masterData[(byte)Column.PowerupLevel], 0);
                this.exp 	    = Utility.TryParseInt(masterData[(byte)Column.Exp], 0);
            }
            catch (IndexOutOfRangeException e)
            {
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" CharaPowerupLevelMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" CharaPowerupLevelMasterData : Num Of Column Error Empty", e);
				}
            }
            catch (FormatException e)
            {
				if(0 < masterData.Length){
					throw new FormatException(" CharaPowerupLevelMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" CharaPowerupLevelMasterData : Empty", e);
				}
            }
        }

        /// <summary>
        /// Member order is the column order, so inserting a member shifts the index of every member
        /// after it.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Rank,
            PowerupLevel,
            Exp,
        }
    }
}
