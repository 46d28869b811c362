/*
 * Maps one three-column master row to a fixed pairing of a battle field layout ID with a tactics
 * number. Each value is parsed through Utility.TryParseInt with 0 as the fallback argument. Errors
 * while reading the row are rethrown with the row's first column in the message, so the failing
 * row can be found.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// バトルフィールド配置図の戦術マスターデータデータ
	/// </summary>
	public class BattleFieldLayoutTacticsMasterData : IScmMasterData
	{
		readonly int id;
		readonly int battleFieldLayoutId;
		readonly int tacticalNumber;

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> バトルフィールド配置図ID </summary>
		public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }
		/// <summary> 戦術番号 </summary>
		public int TacticalNumber { get { return tacticalNumber; } }

		/// <summary>
		/// Row order is ID, layout ID, tactics number; a row shorter than three entries ends in the
		/// IndexOutOfRangeException handler.
		/// </summary>
		private enum Column : byte
		{
			ID = 0,
			BattleFieldLayoutId,
			TacticalNumber,
		}


		public BattleFieldLayoutTacticsMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				battleFieldLayoutId = Utility.TryParseInt(masterData[(byte)Column.BattleFieldLayoutId], 0);
				tacticalNumber = Utility.TryParseInt(masterData[(byte)Column.TacticalNumber], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" BattleFieldLayoutTacticsMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" BattleFieldLayoutTacticsMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" BattleFieldLayoutTacticsMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" BattleFieldLayoutTacticsMasterData : Empty", e);
				}
			}
		}
	}
}
