/*
 * Builds a fixed ID-and-name record from a two-column master row: the ID is parsed with 0 as the
 * fallback argument, and the name is kept as the raw string.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションのマスターデータ
	/// </summary>
	public class AnimationMasterData : IScmMasterData
	{
		readonly int id;
		readonly string name;

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> 名前 </summary>
		public string Name { get { return name; } }

		private enum Column : byte
		{
			ID = 0,
			Name,
		}


		public AnimationMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				name = masterData[(byte)Column.Name];
			}
			catch (IndexOutOfRangeException e)
			{
				// The length check is needed because reading masterData[0] would itself throw on
				// an empty row. A row with one entry reaches here when the name column is missing.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" AnimationMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" AnimationMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" AnimationMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" AnimationMasterData : Empty", e);
				}
			}
		}
	}
}
