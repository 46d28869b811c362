/*
 * Holds one entry of a bullet set: which child bullet fires from which parent bullet, when it
 * fires, and at which offset. After parsing its cells, the constructor looks up the full
 * SkillBulletMasterData and SkillBulletOffsetMasterData by id through the SkillBulletMasterClient
 * and SkillBulletOffsetMaster singletons and keeps them in readonly fields. Both of those masters
 * therefore have to be loaded before rows of this table are built, because the references are
 * resolved only here.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// スキル バレットマスタ Bulletバレットセットテーブル格納クラス
	/// </summary>
	public class SkillBulletBulletSetMasterData : IScmMasterData,IBulletSetMasterData
	{
		protected enum Column : byte
		{
			Id = 0,
			ParentBulletId,
			BulletId,
			ShotTiming,
			BulletOffsetId,
		}

		/// <summary>
		/// ID
		/// </summary>
		private readonly int id;
        public int ID { get{ return this.id; } } 

		/// <summary>
		/// 親バレットID
		/// </summary>
		private readonly int parentBulletId;
		public int ParentBulletId { get{ return this.parentBulletId; } }

		/// <summary>
		/// バレットID
		/// </summary>
		private readonly int bulletId;
        public int BulletID { get{ return this.bulletId; } }

		/// <summary>
		/// 発生タイミング
		/// </summary>
		private readonly float shotTiming;
        public float ShotTiming { get{ return this.shotTiming; } }

		/// <summary>
		/// バレットオフセットID
		/// </summary>
		private readonly int bulletOffsetId;
        public int BulletOffsetID { get{ return this.bulletOffsetId; } }

		/// <summary>
		/// バレットマスタ
		/// </summary>
		private readonly SkillBulletMasterData bullet;
		public SkillBulletMasterData Bullet{ get{ return this.bullet;} }

		/// <summary>
		/// オフセットマスタ
		/// </summary>
		private readonly SkillBulletOffsetMasterData bulletOffset;
		public SkillBulletOffsetMasterData BulletOffset{get{ return this.bulletOffset;} }


		/// <summary>
		/// Always false for this table.
		/// </summary>
		public bool TraceFlag{get{return false;}}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData">マスタデータ</param>
		public SkillBulletBulletSetMasterData (string[] masterData)
		{
			try {
				this.id = Utility.TryParseInt(masterData[(int)Column.Id],0);
				this.parentBulletId = Utility.TryParseInt(masterData[(int)Column.ParentBulletId],0);
				this.bulletId = Utility.TryParseInt(masterData[(int)Column.BulletId],0);
				this.shotTiming = Utility.TryParseFloat(masterData[(int)Column.ShotTiming],0);
				this.bulletOffsetId = Utility.TryParseInt(masterData[(int)Column.BulletOffsetId],0);
				// These lookups use the BulletID and BulletOffsetID properties, which read the
				// fields assigned just above, so the two calls must stay after the parsing lines.
				// The return values are not checked, so a missing id leaves whatever
				// TryGetMasterData put into the out field.
				SkillBulletMasterClient.Instance.TryGetMasterData(BulletID, out this.bullet);
				SkillBulletOffsetMaster.Instance.TryGetMasterData(BulletOffsetID, out this.bulletOffset);
			} catch (IndexOutOfRangeException indexException) {
				// Both rethrows keep the original exception as the inner exception and add cell 0,
				// the id text, so the bad row can be located.
				if (0 < masterData.Length) {
					throw new IndexOutOfRangeException (" SkillBulletBulletSetMasterData:Num Of Column Error " + masterData [0], indexException);
				} else {
					throw new IndexOutOfRangeException (" SkillBulletBulletSetMasterData:Num Of Column Error Empty", indexException);
				}
			} catch (FormatException formaterr) {
				if (0 < masterData.Length) {
					throw new FormatException (" SkillBulletBulletSetMasterData : " + masterData [0], formaterr);
				} else {
					throw new FormatException (" SkillBulletBulletSetMasterData : Empty", formaterr);
				}
			}
		}
	}
}
