/*
 * Builds one immutable aiming-marker record from a row of master-data text cells, reading each
 * cell at the position the Column enum gives it. Integer and float cells go through
 * Utility.TryParseInt and Utility.TryParseFloat with 0 as the second argument, while the name and
 * file cells are kept as raw strings. The three team file names share one array indexed by
 * TeamType, and the three sizes are also packed into a float array. A row that is too short or
 * fails to parse is rethrown with the row's first cell in the message.
 */
using System;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	/// <summary>
	/// スキル 照準マーカーマスタ格納クラス
	/// </summary>
	public class SkillAimingMarkerMasterData : IScmMasterData,ISkillMarkerMasterData
	{
		/// <summary>
		/// Cell positions in the input row. Id is 0 and each later member counts up by one, so
		/// SizeZ is cell 8 and a row needs at least nine cells. Reordering the members changes
		/// which cell each field reads.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			Name,
			SkillBulletId,
			File,
			FileRed,
			FileBlue,
			SizeX,
			SizeY,
			SizeZ,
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
		/// Skill Reference
		/// </summary>
		private readonly int skillBulletId;
        public int SkillBulletID { get { return this.skillBulletId; } }

		/// <summary>
		/// Files
		/// </summary>
		private readonly string[] files;
        public string[] Files { get { return this.files; } }
        public string File { get { return files[(int)TeamType.Unknown]; } }
        public string FileRed { get { return this.files[(int)TeamType.Red]; } }
        public string FileBlue { get { return this.files[(int)TeamType.Blue]; } }




		/// <summary>
		/// サイズ
		/// </summary>
		private readonly float sizeX;
        public float SizeX { get { return this.sizeX; } }
		/// <summary>
		/// サイズ
		/// </summary>
		private readonly float sizeY;
        public float SizeY { get { return this.sizeY; } } 
		/// <summary>
		/// サイズ
		/// </summary>
		private readonly float sizeZ;
        public float SizeZ { get { return this.sizeZ; } } 
		/// <summary>
		/// サイズ
		/// </summary>
		private readonly float[] size;
        /// <summary>
        /// Returns the stored array itself, so a caller writing into it changes what later readers
        /// of Size see, while SizeX, SizeY and SizeZ keep their parsed values.
        /// </summary>
        public float[] Size { get { return this.size; } } 


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData">マスタデータ</param>
		public SkillAimingMarkerMasterData (string[] masterData)
		{
			try {
				// One slot per TeamType member. The Unknown, Red and Blue slots hold File, FileRed
				// and FileBlue, which the File properties read back by the same TeamType indices.
				this.files = new string[Enum.GetValues(typeof(TeamType)).Length];

				this.id = Utility.TryParseInt(masterData[(int)Column.Id],0);
				this.name = masterData[(int)Column.Name];
				this.skillBulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId],0);
				this.files[(int)TeamType.Unknown] = masterData[(int)Column.File];
				this.files[(int)TeamType.Red] = masterData[(int)Column.FileRed];
				this.files[(int)TeamType.Blue] = masterData[(int)Column.FileBlue];
				this.sizeX = Utility.TryParseFloat(masterData[(int)Column.SizeX],0);
				this.sizeY = Utility.TryParseFloat(masterData[(int)Column.SizeY],0);
				this.sizeZ = Utility.TryParseFloat(masterData[(int)Column.SizeZ],0);
				// Element order is X, Y, Z, so Size[1] equals SizeY.
				this.size = new float[3] {this.sizeX, this.sizeY, this.sizeZ};
			} catch (IndexOutOfRangeException indexException) {
				// An eight-cell row reaches here when the SizeZ read at cell 8 fails, and the
				// message then ends with cell 0, the id text. A zero-length row has no cell 0 to
				// show, which is why it gets the Empty message instead.
				if (0 < masterData.Length) {
					throw new IndexOutOfRangeException (" SkillAimingMarkerMasterData:Num Of Column Error " + masterData [0], indexException);
				} else {
					throw new IndexOutOfRangeException (" SkillAimingMarkerMasterData:Num Of Column Error Empty", indexException);
				}
			} catch (FormatException formaterr) {
				if (0 < masterData.Length) {
					throw new FormatException (" SkillAimingMarkerMasterData : " + masterData [0], formaterr);
				} else {
					throw new FormatException (" SkillAimingMarkerMasterData : Empty", formaterr);
				}
			}
		}


	}
}
