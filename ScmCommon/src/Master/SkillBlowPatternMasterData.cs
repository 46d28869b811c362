/*
 * Turns one row of master-data text into an immutable blow-pattern record: an id, a name, a
 * three-part direction vector and an air-tech timing. Each field reads the cell at its Column
 * position, and numbers go through the Utility parse helpers with 0 as the second argument. Rows
 * that are too short or fail to parse are rethrown with the first cell, or the word Empty, in the
 * message, so the failing row can be found.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// スキル 吹き飛びパターンマスタ格納クラス
	/// </summary>
	public class SkillBlowPatternMasterData : IScmMasterData
	{
		/// <summary>
		/// AirtechTiming is cell 5, so a row needs at least six cells; a shorter row is rethrown as
		/// a column-count error.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			Name,
			VectorX,
			VectorY,
			VectorZ,
			AirtechTiming,
		}

		/// <summary>
		/// ID
		/// </summary>
		private readonly int id;
        public int ID { get { return this.id; } }

		/// <summary>
		/// バレットパターン名
		/// </summary>
		private readonly string name;
        public string Name { get { return this.name; } }

		/// <summary>
		/// X方向
		/// </summary>
		private readonly float vectorX;
        public float VectorX { get { return this.vectorX; } }

		/// <summary>
		/// Y方向
		/// </summary>
		private readonly float vectorY;
        public float VectorY { get { return this.vectorY; } } 

		/// <summary>
		/// Z方向
		/// </summary>
		private readonly float vectorZ;
        public float VectorZ { get { return this.vectorZ; } }

		/// <summary>
		/// エアーテック発生タイミング
		/// </summary>
		private readonly float airtechTiming;
        public float AirtechTiming { get { return this.airtechTiming; } } 


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData">マスタデータ</param>
		public SkillBlowPatternMasterData (string[] masterData)
		{
			try {
				this.id = Utility.TryParseInt(masterData[(int)Column.Id],0);
				this.name = masterData[(int)Column.Name];
				this.vectorX = Utility.TryParseFloat(masterData[(int)Column.VectorX],0);
				this.vectorY = Utility.TryParseFloat(masterData[(int)Column.VectorY],0);
				this.vectorZ = Utility.TryParseFloat(masterData[(int)Column.VectorZ],0);
				this.airtechTiming = Utility.TryParseFloat(masterData[(int)Column.AirtechTiming],0);
			} catch (IndexOutOfRangeException indexException) {
				// The first cell is the id text. Checking Length first keeps the message-building
				// itself from throwing on an empty row.
				if (0 < masterData.Length) {
					throw new IndexOutOfRangeException (" SkillBlowPatternMasterData:Num Of Column Error " + masterData [0], indexException);
				} else {
					throw new IndexOutOfRangeException (" SkillBlowPatternMasterData:Num Of Column Error Empty", indexException);
				}
			} catch (FormatException formaterr) {
				if (0 < masterData.Length) {
					throw new FormatException (" SkillBlowPatternMasterData : " + masterData [0], formaterr);
				} else {
					throw new FormatException (" SkillBlowPatternMasterData : Empty", formaterr);
				}
			}
		}
	}
}
