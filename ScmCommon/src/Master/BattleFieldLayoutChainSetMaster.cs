/*
 * Loads chain set rows keyed by BattleFieldLayoutID instead of a row ID, so each layout maps to at
 * most one row, and looks rows up by that layout ID.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// マップのレイアウトデータ別の、使用するキャラマップチップデータを管理する
	/// </summary>
	public sealed class BattleFieldLayoutChainSetMaster : ScmMaster<BattleFieldLayoutChainSetMasterData>
	{
		public override string Filename { get { return "battle_field_layout_chain_sets.csv"; } }

		private static readonly BattleFieldLayoutChainSetMaster instance = new BattleFieldLayoutChainSetMaster();
		public static BattleFieldLayoutChainSetMaster Instance { get { return instance; } }

		private BattleFieldLayoutChainSetMaster()
		{
		}

		protected override Dictionary<int, BattleFieldLayoutChainSetMasterData> createMasterData()
		{
			return new Dictionary<int, BattleFieldLayoutChainSetMasterData>();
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
					BattleFieldLayoutChainSetMasterData data = new BattleFieldLayoutChainSetMasterData(strs);

					try
					{
						// Two rows for the same layout make Add throw; the rethrown message names
						// BattleFieldLayoutID and gives its value.
						masterData.Add(data.BattleFieldLayoutID, data);
					}
					catch (ArgumentException e)
					{
						throw new ArgumentException(typeof(BattleFieldLayoutChainSetMasterData) + " Key(BattleFieldLayoutID) overlaps." + data.BattleFieldLayoutID, e);
					}
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// 戦場レイアウトIDによるマスタデータ取得
		/// </summary>
		/// <param name="battleFieldLayoutId"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool TryGetMasterDataByBattleFieldLayoutID(int battleFieldLayoutId, out BattleFieldLayoutChainSetMasterData data)
		{
			// Keys in masterData are layout IDs, so the argument is matched against
			// BattleFieldLayoutID. On a miss TryGetValue already leaves data null, and the else
			// branch restates that.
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
