/*
 * Loads battlefield tactics rows keyed by BattleFieldLayoutID, one row per layout, and looks them
 * up by that layout ID.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// マップのレイアウトデータ別のマップ戦術を管理
	/// </summary>
	public sealed class BattleFieldLayoutTacticsMaster : ScmMaster<BattleFieldLayoutTacticsMasterData>
	{
		public override string Filename { get { return "battle_field_layout_tactics.csv"; } }

		private static readonly BattleFieldLayoutTacticsMaster instance = new BattleFieldLayoutTacticsMaster();
		public static BattleFieldLayoutTacticsMaster Instance { get { return instance; } }

		private BattleFieldLayoutTacticsMaster()
		{
		}

		protected override Dictionary<int, BattleFieldLayoutTacticsMasterData> createMasterData()
		{
			return new Dictionary<int, BattleFieldLayoutTacticsMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();

			Dictionary<int, string[]> csvData;
			if (Utility.ConvertCSVToDictionary(filePath, out csvData))
			{
				foreach (string[] strs in csvData.Values)
				{
					BattleFieldLayoutTacticsMasterData data = new BattleFieldLayoutTacticsMasterData(strs);
					
					try
					{
						// A second row for the same layout makes Add throw; the rethrown message
						// labels the key MapLayoutID, but the value shown is BattleFieldLayoutID.
						masterData.Add(data.BattleFieldLayoutID, data);
					}
					catch (ArgumentException e)
					{
						throw new ArgumentException(typeof(BattleFieldLayoutTacticsMasterData) + " Key(MapLayoutID) overlaps." + data.BattleFieldLayoutID, e);
					}
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// マップレイアウトデータIDによるマスタデータ取得
		/// </summary>
		/// <param name="battleFieldLayoutId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool TryGetMasterDataByBattleFieldLayoutID(int battleFieldLayoutId, out BattleFieldLayoutTacticsMasterData data)
		{
			// On a miss this returns false with data null, so callers must check the result before
			// using data.
			if (masterData.TryGetValue(battleFieldLayoutId, out data))
				return true;
			else
			{
				data = null;
				return false;
			}
		}
	}
}
