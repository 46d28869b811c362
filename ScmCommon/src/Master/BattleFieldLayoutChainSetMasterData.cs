/*
 * Maps one three-column master row to a fixed link from one battle field layout ID to the layout
 * ID chained after it. Each value is parsed with 0 as the fallback argument. Rows with fewer than
 * three entries are rethrown as IndexOutOfRangeException carrying the row's ID text, or Empty when
 * the row has no entries.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// バトルフィールド配置図の連鎖セットマスターデータ
	/// </summary>
	public class BattleFieldLayoutChainSetMasterData : IScmMasterData
	{
		readonly int id;
		readonly int battleFieldLayoutId;
		readonly int chainBattleFieldLayoutId;

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> バトルフィールド配置図ID </summary>
		public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }
		/// <summary> 連鎖するバトルフィールド配置図ID </summary>
		public int ChainBattleFieldLayoutID { get { return chainBattleFieldLayoutId; } }


		/// <summary>
		/// Fixed column positions: 0 ID, 1 layout, 2 chained layout. Extra trailing columns are
		/// ignored.
		/// </summary>
		private enum Column : byte
		{
			ID = 0,
			BattleFieldLayoutId,
			ChainBattleFieldLayoutId,
		}
		
		public BattleFieldLayoutChainSetMasterData( string[] masterData )
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				battleFieldLayoutId = Utility.TryParseInt(masterData[(byte)Column.BattleFieldLayoutId], 0);
				chainBattleFieldLayoutId = Utility.TryParseInt(masterData[(byte)Column.ChainBattleFieldLayoutId], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// Checked first because masterData[0] cannot be read from an empty row.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" BattleFieldLayoutChainSetMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" BattleFieldLayoutChainSetMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" BattleFieldLayoutChainSetMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" BattleFieldLayoutChainSetMasterData : Empty", e);
				}
			}
		}
	}
}
