/*
 * Singleton of battlefield rows keyed by ID, loaded by the ScmMaster base reader, with a property
 * that returns the rows as a list sorted by ID from highest to lowest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// 戦場マスタ
	/// </summary>
	public sealed class BattleFieldMaster : ScmMaster<BattleFieldMasterData>
	{
		public override string Filename { get { return "battle_fields.csv"; } }

		private static readonly BattleFieldMaster instance = new BattleFieldMaster();
		public static BattleFieldMaster Instance { get { return instance; } }

		protected override Dictionary<int, BattleFieldMasterData> createMasterData()
		{
			return new Dictionary<int, BattleFieldMasterData>();
		}

		private static Comparison<BattleFieldMasterData> idDescending = delegate(BattleFieldMasterData a, BattleFieldMasterData b)
															{
																// The result is positive when b has the larger ID,
																// which puts larger IDs first; for example, IDs 1,
																// 5, 3 sort to 5, 3, 1.
																return b.ID - a.ID;	// IＤの降順
															};

		/// <summary>
		///	戦場マスタのリスト取得
		/// </summary>
		/// <returns>戦場マスタのリスト</returns>
		public List<BattleFieldMasterData> GetMasterDataList
		{
			get
			{
				// A new list is built on every get, so sorting it leaves masterData unchanged and
				// callers may change the returned list.
				var mapMasterDataList = masterData.Values.ToList();
				mapMasterDataList.Sort(idDescending);
				return mapMasterDataList;
			}
		}

		private BattleFieldMaster()
		{
		}

		public override bool ReadMasterData(string filePath)
		{
			// The base reader does all the loading; this override only passes its result through.
			if (base.ReadMasterData(filePath))
			{
				return true;
			}else
				return false;
		}
	}
}
