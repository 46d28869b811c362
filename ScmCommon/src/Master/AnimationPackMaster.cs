/*
 * Loads animation packs into three tables: the flat one keyed by ID, one grouped by CharacterID,
 * and a second grouping that holds only rows with UpperCombineFlag set. Rows with CharacterID 0
 * serve as shared data through the Common getters, and the ByCharacterId getters return one
 * character's set. Every getter is a plain TryGetValue, so on a miss dic is null, not empty as in
 * AnimationActSetMaster. ReadMasterData clears and rebuilds all three tables, so it must run
 * before any getter.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションパックを管理する
	/// </summary>
	public sealed class AnimationPackMaster : ScmMaster<AnimationPackMasterData>
	{
		public override string Filename { get { return "animation_packs.csv"; } }

		private static readonly AnimationPackMaster instance = new AnimationPackMaster();
		public static AnimationPackMaster Instance { get { return instance; } }

		/// <summary>
		/// キャラごとのアニメーション一覧
		/// </summary>
		private Dictionary<int, Dictionary<int, AnimationPackMasterData>> charaIdMasterData = new Dictionary<int, Dictionary<int, AnimationPackMasterData>>();

		/// <summary>
		/// キャラごとのアニメーション一覧（上部結合フラグありのみ）
		/// </summary>
		private Dictionary<int, Dictionary<int, AnimationPackMasterData>> charaIdAndUpperCombineMasterData = new Dictionary<int, Dictionary<int, AnimationPackMasterData>>();

		private AnimationPackMaster()
		{
		}

		protected override Dictionary<int, AnimationPackMasterData> createMasterData()
		{
			return new Dictionary<int, AnimationPackMasterData>();
		}

		/// <summary>
		/// CSVを読み込み各要素を登録
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			charaIdMasterData.Clear();
			charaIdAndUpperCombineMasterData.Clear();
			Dictionary<int, string[]> csvData;
			if (Utility.ConvertCSVToDictionary(filePath, out csvData))
			{
				foreach (string[] strs in csvData.Values)
				{
					AnimationPackMasterData data = new AnimationPackMasterData(strs);
					// The per-character maps are built before the flat table is checked; a duplicate ID
					// under another character is already indexed when the throw happens, one under
					// the same character was skipped.
					AddMapData(data);
				
					try
					{
						masterData.Add(data.ID, data);
					}
					catch (ArgumentException e)
					{
						throw new ArgumentException(typeof(AnimationPackMasterData) + " Key overlaps." + data.ID, e);
					}
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// マップデータの追加
		/// </summary>
		/// <param name="data"></param>
		private void AddMapData(AnimationPackMasterData data)
		{
			try
			{
				// Creates the character's bucket first, so the TryGetValue just below finds it.
				if (!charaIdMasterData.ContainsKey(data.CharacterID))
				{
					charaIdMasterData.Add(data.CharacterID, new Dictionary<int, AnimationPackMasterData>());
				}
				Dictionary<int, AnimationPackMasterData> characterData;
				if (charaIdMasterData.TryGetValue(data.CharacterID, out characterData))
				{
					// A repeated ID under the same character is not added again, so the first row
					// read stays in the grouped table.
					if (!characterData.ContainsKey(data.ID))
					{
						characterData.Add(data.ID, data);
					}
				}

				// A flagged row goes into both groupings; for example, CharacterID 3, ID 10 with
				// the flag set is stored at [3][10] in each, while an unflagged row is stored only
				// in the first.
				if (data.UpperCombineFlag)
				{
					if (!charaIdAndUpperCombineMasterData.ContainsKey(data.CharacterID))
					{
						charaIdAndUpperCombineMasterData.Add(data.CharacterID, new Dictionary<int, AnimationPackMasterData>());
					}
					// characterData is reused here and now refers to the upper-combine bucket, not
					// the one filled above.
					if (charaIdAndUpperCombineMasterData.TryGetValue(data.CharacterID, out characterData))
					{
						if (!characterData.ContainsKey(data.ID))
						{
							characterData.Add(data.ID, data);
						}
					}
				}
			}
			catch (ArgumentException e)
			{
				throw new ArgumentException(typeof(AnimationPackMasterData) + "CharacterID Key overlaps." + data.ID, e);
			}
		}

		/// <summary>
		/// 共通データのアニメーションパック取得（CharacterId == 0を使う）
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public bool TryGetCommonMastarData(out Dictionary<int, AnimationPackMasterData> dic)
		{
			// Shared packs are stored under CharacterID 0; if no row has that ID, this returns
			// false and dic is null.
			return charaIdMasterData.TryGetValue(0, out dic);
		}

		/// <summary>
		/// 共通データの上部結合情報とアニメーションを取得（CharacterId == 0を使う）
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public bool TryGetCommonUpperCombineMastarData(out Dictionary<int, AnimationPackMasterData> dic)
		{
			return charaIdAndUpperCombineMasterData.TryGetValue(0, out dic);
		}

		/// <summary>
		/// 指定キャラデータのアニメーションパック取得
		/// </summary>
		/// <param name="charaId"></param>
		/// <param name="dic"></param>
		/// <returns></returns>
		public bool TryGetMastarDataByCharacterId(int charaId, out Dictionary<int, AnimationPackMasterData> dic)
		{
			// Common rows are not merged in, so callers that need both shared and character packs
			// must query each one.
			return charaIdMasterData.TryGetValue(charaId, out dic);
		}

		/// <summary>
		/// 指定キャラの上部結合情報とアニメーションを取得
		/// </summary>
		/// <param name="charaId"></param>
		/// <param name="dic"></param>
		/// <returns></returns>
		public bool TryGetUpperCombineMastarDataByCharacterId(int charaId, out Dictionary<int, AnimationPackMasterData> dic)
		{
			return charaIdAndUpperCombineMasterData.TryGetValue(charaId, out dic);
		}
	}
}
