/*
 * Turns one row of bullet-offset master data into an immutable record of an id, a name, a position
 * (X, Y, Z) and a rotation (X, Y, Z). Each value comes from the cell at its Column position, and
 * the floats are parsed with Utility.TryParseFloat using 0 as the second argument. Rows shorter
 * than eight cells, or rows that fail to parse, are rethrown with the row's first cell or the word
 * Empty in the message. SkillBulletBulletSetMasterData looks up records of this type by id through
 * SkillBulletOffsetMaster.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// スキル バレットオフセットマスタ格納クラス
	/// </summary>
	public class SkillBulletOffsetMasterData : IScmMasterData
	{
		/// <summary>
		/// The position cells 2 to 4 come before the rotation cells 5 to 7. Swapping members here
		/// would silently exchange position and rotation values.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			Name,
			PositionX,
			PositionY,
			PositionZ,
			RotationX,
			RotationY,
			RotationZ,
		}
		
		/// <summary>
		/// ID
		/// </summary>
		private readonly int id;
        public int ID { get { return this.id; } }

		/// <summary>
		/// Name
		/// </summary>
		private readonly string name;
        public string Name { get { return this.name; } }

		/// <summary>
		/// X位置
		/// </summary>
		private readonly float positionX;
        public float PositionX { get { return this.positionX; } } 

		/// <summary>
		/// Y位置
		/// </summary>
		private readonly float positionY;
        public float PositionY { get { return this.positionY; } } 

		/// <summary>
		/// Z位置
		/// </summary>
		private readonly float positionZ;
        public float PositionZ { get { return this.positionZ; } } 

		/// <summary>
		/// X 回転
		/// </summary>
		private readonly float rotationX;
        public float RotationX { get { return this.rotationX; } } 

		/// <summary>
		/// Y 回転
		/// </summary>
		private readonly float rotationY;
        public float RotationY { get { return this.rotationY; } } 

		/// <summary>
		/// Z 回転
		/// </summary>
		private readonly float rotationZ;
        public float RotationZ { get { return this.rotationZ; } } 


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData">マスタデータ</param>
		public SkillBulletOffsetMasterData (string[] masterData)
		{
			// Both catch blocks keep the original exception as the inner exception, so the failing
			// index or parse detail stays available next to the id in the message.
			try {
				this.id = Utility.TryParseInt(masterData[(int)Column.Id],0);
				this.name = masterData[(int)Column.Name];
				this.positionX = Utility.TryParseFloat(masterData[(int)Column.PositionX],0);
				this.positionY = Utility.TryParseFloat(masterData[(int)Column.PositionY],0);
				this.positionZ = Utility.TryParseFloat(masterData[(int)Column.PositionZ],0);
				this.rotationX = Utility.TryParseFloat(masterData[(int)Column.RotationX],0);
				this.rotationY = Utility.TryParseFloat(masterData[(int)Column.RotationY],0);
				this.rotationZ = Utility.TryParseFloat(masterData[(int)Column.RotationZ],0);
			} catch (IndexOutOfRangeException indexException) {
				// The id is cell 0. A zero-length row has no cell to show, so it gets the Empty
				// message instead.
				if (0 < masterData.Length) {
					throw new IndexOutOfRangeException (" SkillBulletOffsetMasterData:Num Of Column Error " + masterData [0], indexException);
				} else {
					throw new IndexOutOfRangeException (" SkillBulletOffsetMasterData:Num Of Column Error Empty", indexException);
				}
			} catch (FormatException formaterr) {
				if (0 < masterData.Length) {
					throw new FormatException (" SkillBulletOffsetMasterData : " + masterData [0], formaterr);
				} else {
					throw new FormatException (" SkillBulletOffsetMasterData : Empty", formaterr);
				}
			}
		}
	}
}
