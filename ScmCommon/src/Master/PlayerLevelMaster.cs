/*
 * Loads enabled player level rows into two views: masterData keyed by Level, and levelTable keyed
 * by the Exp threshold, which SortedList keeps in ascending order. After the load it caches MaxExp
 * and MaxLevel. GetLevelByExp depends on those values and on levelTable, so ReadMasterData must
 * run before any lookup.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// マスタデータのプレイヤーレベル情報を提供するクラス。
	/// 経験値とプレイヤーレベル、経験値残高とレベルアップの相互変換を提供する。
	/// </summary>
	public sealed class PlayerLevelMaster : ScmMaster<PlayerLevelMasterData>
	{
		#region Properties

		public override string Filename
		{
			get { return "player_levels.csv"; }
		}

		public static PlayerLevelMaster Instance
		{
			get { return instance; }
		}

		public int Count
		{
			get { return masterData.Count; }
		}

		public long MaxExp { get; private set; }

		public int MaxLevel { get; private set; }
		#endregion

		#region Constructor

		public PlayerLevelMaster()
		{
		}
		#endregion

		#region Methods

		protected override Dictionary<int, PlayerLevelMasterData> createMasterData()
		{
			return new Dictionary<int, PlayerLevelMasterData>();
		}

		private SortedList<long, PlayerLevelMasterData> levelTable = new SortedList<long, PlayerLevelMasterData>();

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			levelTable.Clear();

			Dictionary<int, string[]> csv;
			if (!Utility.ConvertCSVToDictionary(filePath, out csv))
			{
				return false;
			}

			foreach (var row in csv.Values)
			{
				var data = new PlayerLevelMasterData(row);
				// Disabled rows are left out of both views, so GetLevel returns null for their
				// levels.
				if (data.DisableFlag)
				{
					continue;
				}
				try
				{
					masterData.Add(data.Level, data);
					// A duplicate Exp also throws here and is reported under the Level key. If
					// masterData.Add already succeeded, the two views are left out of step.
					levelTable.Add(data.Exp, data);
				}
				catch (System.ArgumentException ex)
				{
					throw new System.ArgumentException(typeof(PlayerLevelMasterData) + " Key(Level) overlaps." + data.Level, ex);
				}
			}

			// 経験値の最大とレベルの最大を取得
			// levelTableはLevelの小さいものが前なのでFirstとLastで取れるけど一応。
			MaxExp = levelTable.Max(x => x.Key);
			// With no enabled rows, levelTable is empty and Max throws InvalidOperationException.
			MaxLevel = levelTable.Max(x => x.Value.Level);

			return true;
		}

		public PlayerLevelMasterData GetLevel(int level)
		{
			PlayerLevelMasterData rv;
			masterData.TryGetValue(level, out rv);
			return rv;
		}

		/// <summary>
		/// 特定の経験値から実際のレベルを求める。
		/// </summary>
		public int GetLevelByExp(long exp)
		{
			// 最大経験値を超えていたら最大レベルを返す
			if (exp >= MaxExp)
			{
				// For example, with thresholds 0, 100 and 300 for levels 1 to 3, MaxExp is 300, so
				// exp 350 returns level 3.
				return MaxLevel;
			}

			// それ以外はインデックスから求める
			var index = Utility.FindFirstIndexLessThanOrEqualTo(levelTable, exp);

			// 見つからなかった
			if (index < 0)
			{
				// When no usable index is found, this falls back to level 1, whatever the lowest
				// Level in the table is.
				return 1;
			}
			if (index >= levelTable.Count)
			{
				return 1;
			}
			// 求めたレベルを返す
			var playerLevelMasterData = levelTable.Values[index];
			return playerLevelMasterData.Level;
		}

		/// <summary>
		/// 指定したレベルにレベルアップするために必要な経験値を取得する。
		/// 最大レベルに到達しているにもかかわらず計算を要求したら-1
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public long GetNextExp(int level)
		{
			var playerLevelMasterData = GetLevel(level + 1);
			if (playerLevelMasterData == null)
			{
				// Example: with levels 1 to 3, level 2 returns the Exp of level 3, while level 3
				// finds no level 4 and returns -1.
				return -1;
			}
			return playerLevelMasterData.Exp;
		}

		public int[] GetAllLevels()
		{
			return masterData.Keys.ToArray();
		}
		#endregion

		private static readonly PlayerLevelMaster instance = new PlayerLevelMaster();
	}
}
