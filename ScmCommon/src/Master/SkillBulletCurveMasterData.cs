/*
 * Parses one row of curve master data into an immutable record holding an id, a name, a
 * bullet-offset id and a curve vector. The X, Y and Z cells are parsed with Utility.TryParseFloat
 * using 0 as the second argument, then also copied into a three-element array for callers that
 * want the vector as one value. Errors from short or unparseable rows are rethrown with the row's
 * first cell, or the word Empty, in the message.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// スキル カーブマスタ格納クラス
	/// </summary>
	public class SkillBulletCurveMasterData : IScmMasterData
	{
		/// <summary>
		/// CurveZ is cell 5, so a row needs at least six cells.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			Name,
			SkillBulletOffsetId,
			CurveX,
			CurveY,
			CurveZ,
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
		/// バレットオフセットID
		/// </summary>
		private readonly int skillBulletOffsetId;
        /// <summary>
        /// Kept as a plain id; this class does not look up the offset record.
        /// </summary>
        public int SkillBulletOffsetID { get { return this.skillBulletOffsetId; } }

		/// <summary>
		/// X
		/// </summary>
		private readonly float curveX;
        public float CurveX { get { return this.curveX; } }

		/// <summary>
		/// Y
		/// </summary>
		private readonly float curveY;
        public float CurveY { get { return this.curveY; } }

		/// <summary>
		/// Z
		/// </summary>
		private readonly float curveZ;
        public float CurveZ { get { return this.curveZ; } }

		/// <summary>
		/// カーブ
		/// </summary>
		private readonly float[] curve;
        /// <summary>
        /// Returns the stored array itself; writing into it does not change CurveX, CurveY or
        /// CurveZ.
        /// </summary>
        public float[] Curve { get { return this.curve; } }


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData">マスタデータ</param>
		public SkillBulletCurveMasterData (string[] masterData)
		{
			try {
				this.id = Utility.TryParseInt(masterData[(int)Column.Id],0);
				this.name = masterData[(int)Column.Name];
				this.skillBulletOffsetId = Utility.TryParseInt(masterData[(int)Column.SkillBulletOffsetId],0);
				this.curveX = Utility.TryParseFloat(masterData[(int)Column.CurveX],0);
				this.curveY = Utility.TryParseFloat(masterData[(int)Column.CurveY],0);
				this.curveZ = Utility.TryParseFloat(masterData[(int)Column.CurveZ],0);
				// Element order is X, Y, Z, so Curve[2] equals CurveZ.
				this.curve = new float[3] { this.curveX, this.curveY, this.curveZ };
			} catch (IndexOutOfRangeException indexException) {
				if (0 < masterData.Length) {
					throw new IndexOutOfRangeException (" SkillBulletCurveMasterData:Num Of Column Error " + masterData [0], indexException);
				} else {
					throw new IndexOutOfRangeException (" SkillBulletCurveMasterData:Num Of Column Error Empty", indexException);
				}
			} catch (FormatException formaterr) {
				if (0 < masterData.Length) {
					throw new FormatException (" SkillBulletCurveMasterData : " + masterData [0], formaterr);
				} else {
					throw new FormatException (" SkillBulletCurveMasterData : Empty", formaterr);
				}
			}
		}
	}
}
