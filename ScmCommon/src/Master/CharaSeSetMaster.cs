/*
 * Loads character SE set rows into one shared instance and indexes them by character ID, then
 * GroundType, then SeCaseType. ReadMasterData builds this nested index, creates inner levels on
 * first use, and throws when the same three keys appear twice. The two TryGetMasterData overloads
 * read the index. One returns a single row, and the other returns a character's whole ground-type
 * map.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	public sealed class CharaSeSetMaster : ScmMaster<CharaSeSetMasterData>
	{

		private Dictionary<int, Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>>> charaIdMasterData;

		private CharaSeSetMaster() : base()
		{
			charaIdMasterData = new Dictionary<int, Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>>>();
		}

		private static readonly CharaSeSetMaster instance = new CharaSeSetMaster();

		public static CharaSeSetMaster Instance
		{
			get { return instance; }
		}

		public override string Filename 
		{ 
			get { return "character_se_sets.csv"; } 
		}

		protected override Dictionary<int, CharaSeSetMasterData> createMasterData()
		{
			return new Dictionary<int, CharaSeSetMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Rows go only into charaIdMasterData here; masterData is only reset, so lookups in
			// this class go through the nested index.
			masterData = createMasterData();
			charaIdMasterData.Clear();

			Dictionary<int, string[]> stringArrayDic;
			if (Utility.ConvertCSVToDictionary(filePath, out stringArrayDic))
			{
				// 各データにする
				foreach (string[] strArr in stringArrayDic.Values)
				{
					CharaSeSetMasterData data = new CharaSeSetMasterData(strArr);
					Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>> groundTypeDataDic;
					Dictionary<SeCaseType, CharaSeSetMasterData> seCaseTypeDataDic;
					try
					{
						if (!charaIdMasterData.TryGetValue(data.CharacterID, out groundTypeDataDic))
						{
							groundTypeDataDic = new Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>>();
							charaIdMasterData.Add(data.CharacterID, groundTypeDataDic);
						}
						if (!groundTypeDataDic.TryGetValue(data.GroundType, out seCaseTypeDataDic))
						{
							seCaseTypeDataDic = new Dictionary<SeCaseType, CharaSeSetMasterData>();
							groundTypeDataDic.Add(data.GroundType, seCaseTypeDataDic);
						}
						// Only this add can meet an existing key, because the two levels above are
						// looked up before being created; the error names the row ID, not the
						// repeated keys.
						seCaseTypeDataDic.Add(data.SeCaseType, data);
					}
					catch (ArgumentException e)
					{
						throw new ArgumentException(data.GetType() + "Key overlaps." + data.ID, e);
					}
				}

				return true;
			}
			else
			{
				return false;
			}
		}

		public bool TryGetMasterData(int characterId, GroundType groundType, SeCaseType seCaseType, out CharaSeSetMasterData data)
		{
			Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>> groundTypeDataDic;
			//キャラクターIdがあったら
			if (charaIdMasterData.TryGetValue(characterId, out groundTypeDataDic))
			{
				Dictionary<SeCaseType, CharaSeSetMasterData> seCaseTypeDataDic;
				//地面のタイプがあったら
				if (groundTypeDataDic.TryGetValue(groundType, out seCaseTypeDataDic))
				{
					//そのシチュエーションの情報があったら
					if (seCaseTypeDataDic.TryGetValue(seCaseType, out data))
					{
						return true;
					}
				}
			}
			// A miss at any of the three levels ends here, with data set to null.
			data = null;
			return false;
		}

		public bool TryGetMasterData(int characterId, out Dictionary<GroundType, Dictionary<SeCaseType, CharaSeSetMasterData>> dic)
		{
			// The returned map is the index's own, not a copy, and it is null on a miss.
			if (charaIdMasterData.TryGetValue(characterId, out dic))
			{
				return true;
			}
			dic = null;
			return false;
		}
	}
}
