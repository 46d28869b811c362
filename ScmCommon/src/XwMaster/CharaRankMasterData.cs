/*
 * Holds one row of the character rank table: the row id, the character and rank it belongs to, and
 * five base stats. The constructor maps each cell by the index of its private Column member and
 * parses it with Utility.TryParseInt, passing 0 as the second argument. A row that is too short or
 * fails to parse is rethrown with the class name and the first cell, or with "Empty" when the
 * array has no cells.
 */
using System;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;


namespace Scm.Common.XwMaster
{
    public class CharaRankMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int characterId;
        private readonly int rank;
		private readonly int baseHitPoint;	//基本体力
		private readonly int baseAttack;	//基本攻撃力
		private readonly int baseExtra;	//基本魔力
		private readonly int baseDefense;	//基本守備力
		private readonly int baseResist;	//基本抵抗力

		public int ID{
			get{ return id; }
		}
        public int CharacterID
        {
            get { return characterId; }
        }
        public int Rank
        {
            get { return rank; }
        }
		public int BaseHitPoint {
			get { return baseHitPoint; }
		}
		public int BaseAttack {
			get { return baseAttack; }
		}
		public int BaseExtra {
			get { return baseExtra; }
		}
		public int BaseDefense {
			get { return baseDefense; }
		}
		public int BaseResist {
			get { return baseResist; }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData"></param>
		public CharaRankMasterData(string[] masterData)
		{
			// BaseResist sits at index 7, so the row needs at least eight cells; both catch blocks
			// keep the original exception as the inner one.
			try
			{
				this.id 		= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				this.characterId 	= Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
				this.rank 		= Utility.TryParseInt(masterData[(byte)Column.Rank], 0);
				this.baseHitPoint 	= Utility.TryParseInt(masterData[(byte)Column.BaseHitPoint], 0);
				this.baseAttack 	= Utility.TryParseInt(masterData[(byte)Column.BaseAttack], 0);
				this.baseExtra 	= Utility.TryParseInt(masterData[(byte)Column.BaseExtra], 0);
				this.baseDefense 	= Utility.TryParseInt(masterData[(byte)Column.BaseDefense], 0);
				this.baseResist 	= Utility.TryParseInt(masterData[(byte)Column.BaseResist], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// masterData[0] is read only when the array has at least one cell, so an empty row
				// cannot raise a second IndexOutOfRangeException inside the handler.
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" CharaRankMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" CharaRankMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if(0 < masterData.Length){
					throw new FormatException(" CharaRankMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" CharaRankMasterData : Empty", e);
				}
			}
		}

		/// <summary>
		/// Member order must match the table's column order, because the byte values 0 to 7 are
		/// used directly as array indices.
		/// </summary>
		private enum Column : byte
		{
			Id,
			CharacterId,
			Rank,
			BaseHitPoint,	//基本体力
			BaseAttack,		//基本攻撃力
			BaseExtra,		//基本魔力
			BaseDefense,	//基本守備力
			BaseResist,		//基本抵抗力
		}
	}
}
