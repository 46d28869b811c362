/*
 * Loads the animation act set CSV into a singleton that keeps two views of the same rows: the flat
 * table keyed by ID from ScmMaster, and a per-character table keyed by CharacterID and then ID.
 * Each call to ReadMasterData rebuilds both tables, so TryGetMasterData finds nothing until a read
 * has run. A repeated ID raises ArgumentException with the ID appended, which stops the load
 * partway through the file.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションの動作パターンを管理する
	/// </summary>
	public sealed class AnimationActSetMaster : ScmMaster<AnimationActSetMasterData>
	{
		public override string Filename { get { return "animation_act_sets.csv"; } }

		private static readonly AnimationActSetMaster instance = new AnimationActSetMaster();
		public static AnimationActSetMaster Instance { get { return instance; } }

		private Dictionary<int, Dictionary<int, AnimationActSetMasterData>> charaIdMasterData = new Dictionary<int, Dictionary<int, AnimationActSetMasterData>>();

		private AnimationActSetMaster()
		{
		}

		protected override Dictionary<int, AnimationActSetMasterData> createMasterData()
		{
			return new Dictionary<int, AnimationActSetMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			charaIdMasterData.Clear();
			Dictionary<int, string[]> csvData;
			if (Utility.ConvertCSVToDictionary(filePath, out csvData))
			{
				foreach (string[] strs in csvData.Values)
				{
					AnimationActSetMasterData data = new AnimationActSetMasterData(strs);
					// The per-character table is filled before the flat table, so a row whose ID
					// repeats under another character is already indexed by character when the
					// flat Add throws.
					addMasterData(data);
					try
					{
						masterData.Add(data.ID, data);
					}
					catch (ArgumentException e)
					{
						throw new ArgumentException(typeof(AnimationActSetMasterData) + " Key overlaps." + data.ID, e);
					}
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Groups rows by CharacterID and creates the inner dictionary the first time a character
		/// appears; the same ID twice for one character throws from the inner Add and is rethrown
		/// with the ID.
		/// </summary>
		private void addMasterData(AnimationActSetMasterData data)
		{
			try
			{
				Dictionary<int, AnimationActSetMasterData> characterData;
				if (!charaIdMasterData.TryGetValue(data.CharacterID, out characterData))
				{
					characterData = new Dictionary<int, AnimationActSetMasterData>();
					charaIdMasterData.Add(data.CharacterID, characterData);
				}
				characterData.Add(data.ID, data);
			}
			catch (ArgumentException e)
			{
				throw new ArgumentException(typeof(AnimationActSetMasterData) + "Key overlaps." + data.ID, e);
			}
		}

		/// <summary>
		/// On a miss this returns false with a new empty dictionary rather than null, so callers
		/// can loop over dic without a null check; for example, an unknown character 99 gives false
		/// and Count 0.
		/// </summary>
		public bool TryGetMasterData(int characterId, out Dictionary<int, AnimationActSetMasterData> dic)
		{
			if (charaIdMasterData.TryGetValue(characterId, out dic))
				return true;
			else
			{
				dic = new Dictionary<int, AnimationActSetMasterData>();
				return false;
			}
		}
	}
}
