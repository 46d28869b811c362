/*
 * Loads character profile rows from a CSV into a dictionary keyed by CharacterID and hands them
 * out as a list through the single shared Instance. Each ReadMasterData call starts from a fresh
 * dictionary, so a reload drops earlier rows. A failed CSV conversion returns false and leaves the
 * dictionary empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// キャラクタープロファイルのマスターデータを管理・提供するクラスです。
	/// </summary>
	public sealed class CharaProfileMaster : ScmMaster<CharaProfileMasterData>
	{
		public override string Filename
		{
			get { return "character_profiles.csv"; }
		}

		public static CharaProfileMaster Instance
		{
			get { return instance; }
		}

		private CharaProfileMaster()
		{
		}

		protected override Dictionary<int, CharaProfileMasterData> createMasterData()
		{
			return new Dictionary<int, CharaProfileMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();

			Dictionary<int, string[]> dic;
			if (!Utility.ConvertCSVToDictionary(filePath, out dic))
			{
				return false;
			}

			foreach (var value in dic.Values)
			{
				var data = new CharaProfileMasterData(value);
				try
				{
					// Dictionary.Add throws on a repeated CharacterID; it is rethrown with the ID
					// in the message, ending the load with only the earlier rows stored.
					masterData.Add(data.CharacterID, data);
				}
				catch (System.ArgumentException ex)
				{
					throw new System.ArgumentException(typeof(CharaProfileMasterData) + " Key(CharacterID) overlaps." + data.CharacterID, ex);
				}
			}

			return true;
		}

		public List<CharaProfileMasterData> GetCharaProfileMasterDataList()
		{
			return masterData.Values.ToList();
		}

		private static readonly CharaProfileMaster instance = new CharaProfileMaster();
	}
}
