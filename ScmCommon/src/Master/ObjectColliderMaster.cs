/*
 * After the base load, builds a second dictionary that maps each row's ObjectID to its collider
 * row. TryGetColliderByObjectId looks colliders up there rather than by the master key.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// オブジェクトのコライダーのマスターデータを管理・提供するクラスです。
	/// </summary>
	public sealed class ObjectColliderMaster : ScmMaster<ObjectColliderMasterData>
	{
		#region Properties

		public override string Filename
		{
			get { return "object_colliders.csv"; }
		}

		public static ObjectColliderMaster Instance
		{
			get { return instance; }
		}
		#endregion

		#region Constructor

		private ObjectColliderMaster()
		{
		}
		#endregion

		#region Methods

		protected override Dictionary<int, ObjectColliderMasterData> createMasterData()
		{
			return new Dictionary<int, ObjectColliderMasterData>();
		}

		Dictionary<int, ObjectColliderMasterData> objectColliderList = new Dictionary<int, ObjectColliderMasterData>();

		/// <summary>
		/// If the base load fails, objectColliderList is not cleared and keeps whatever the
		/// previous load put in it.
		/// </summary>
		public override bool ReadMasterData(string filePath)
		{
			// 大元の処理
			if (!base.ReadMasterData(filePath))
			{
				return false;
			}

			// オブジェクトIDごとのコライダー一覧を作成
			objectColliderList.Clear();
			foreach (var pair in masterData)
			{
				// Two rows with the same ObjectID make Add throw ArgumentException, leaving the
				// index partly filled.
				objectColliderList.Add(pair.Value.ObjectID, pair.Value);
			}

			return true;
		}

		/// <summary>
		/// Returns null for an unknown objectId or before any load.
		/// </summary>
		public ObjectColliderMasterData TryGetColliderByObjectId(int objectId)
		{
			ObjectColliderMasterData ret;
			objectColliderList.TryGetValue(objectId, out ret);

			return ret;
		}
		#endregion

		private static readonly ObjectColliderMaster instance = new ObjectColliderMaster();
	}
}
