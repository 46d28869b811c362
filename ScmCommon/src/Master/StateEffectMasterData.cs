/*
 * Describes one state effect read from a row of string fields: name, description, icon and effect
 * files, rotation flag, color, priority and per-language default display messages. The constructor
 * also resolves the color record through ColorMaster once, so Color needs no further lookup.
 * Level-specific data lives in StateEffectLevelMaster, keyed by this effect's ID plus a level;
 * TryGetLevelMasterData and TryGetDisplayMessage query it, the latter falling back to
 * DefaultDisplayMessage. Read failures are rethrown with the row's first field or "Empty", keeping
 * the original exception inside.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	public class StateEffectMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly string description;
		private readonly string iconFile;
		private readonly string continualEffectFileAssetPath;
		private readonly string continualEffectFile;
		private readonly string ariseEffectFile;
		private readonly bool isRotate;
		private readonly int colorId;
		private readonly int priority;
		/// <summary>
		/// Seeded with a Chinese Simplified entry so DefaultDisplayMessage's fallback always has a
		/// key to read.
		/// </summary>
		private readonly Dictionary<Scm.Common.GameParameter.Language , string> multiLanguageDic = new Dictionary<GameParameter.Language, string> {{GameParameter.Language.ChineseSimplified, string.Empty}};
		private readonly ColorMasterData color = null;

		public int ID { get { return this.id; } }
		public string Name { get { return this.name; } }
		public string Description { get { return this.description; } }
		public string IconFile { get { return this.iconFile; } }
		public string ContinualEffectFileAssetPath { get { return this.continualEffectFileAssetPath; } }
		public string ContinualEffectFile { get { return this.continualEffectFile; } }
		public string AriseEffectFile { get { return this.ariseEffectFile; } }
		public string DefaultDisplayMessage
		{
			get
			{
				if(multiLanguageDic.ContainsKey( Scm.Common.Utility.Language))
				{
					return multiLanguageDic[Scm.Common.Utility.Language];
				}
				
				return multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified];
			}
		}
		public bool IsRotate { get { return this.isRotate; } }
		public int ColorId { get { return this.colorId; } }
		public int Priority { get { return this.priority; } }

		public ColorMasterData Color { get { return this.color; } }

		public StateEffectMasterData(string[] masterData)
		{
			try
			{
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				this.name = masterData[(int)Column.Name];
				this.description = masterData[(int)Column.Description];
				this.iconFile = masterData[(int)Column.IconFile];
				this.continualEffectFileAssetPath = masterData[(int)Column.ContinualFileAssetPath];
				this.continualEffectFile = masterData[(int)Column.ContinualFile];
				this.ariseEffectFile = masterData[(int)Column.AriseFile];
				// Only a field that parses to exactly 1 turns rotation on; "0", "2" or any other
				// parsed value leaves it false.
				this.isRotate = Utility.TryParseInt(masterData[(int)Column.IsRotate], 0) == 1;
				this.colorId = Utility.TryParseInt(masterData[(int)Column.ColorId], 0);
				this.priority = Utility.TryParseInt(masterData[(int)Column.Priority], 0);
				
				// The message columns are not contiguous: DisplayMessage sits at index 7, before
				// IsRotate, while the three language columns follow Priority at 11 to 13; the
				// Chinese Simplified value from index 7 is then overwritten by index 13.
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = masterData[(int)Column.DisplayMessage];
				multiLanguageDic[Scm.Common.GameParameter.Language.English] = masterData[(int)Column.DisplayMessageEnglish];
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseTraditional] = masterData[(int)Column.DisplayMessageChineseTraditional];
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = masterData[(int)Column.DisplayMessageChineseSimplified];
				
				// The color is fetched once here, so it reflects ColorMaster's contents when this
				// row is built; the bool result is ignored and whatever the lookup writes to color
				// is kept.
				ColorMaster.Instance.TryGetMasterData(colorId, out color);
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" StateEffectMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new IndexOutOfRangeException(" StateEffectMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" StateEffectMasterData : " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new FormatException(" StateEffectMasterData : Empty", e);
				}
			}
		}

		public bool TryGetLevelMasterData(int level, out StateEffectLevelMasterData master)
		{
			return StateEffectLevelMaster.Instance.TryGetMasterData(ID, level, out master);
		}

		/// <summary>
		/// Always sets displayMessage: the level's message when a level record exists for this ID
		/// and level (returns true), otherwise DefaultDisplayMessage (returns false), so a false
		/// result still leaves usable text.
		/// </summary>
		public bool TryGetDisplayMessage(int level, out string displayMessage)
		{
			StateEffectLevelMasterData stateEffectLevelMasterData;
			if (StateEffectLevelMaster.Instance.TryGetMasterData(ID, level, out stateEffectLevelMasterData))
			{
				displayMessage = stateEffectLevelMasterData.DisplayMessage;
				return true;
			}
			else
			{
				displayMessage = DefaultDisplayMessage;
				return false;
			}
		}

		private enum Column : byte
		{
			Id = 0,
			Name,
			Description,
			IconFile,
			ContinualFileAssetPath,
			ContinualFile,
			AriseFile,
			DisplayMessage,
			IsRotate,
			ColorId,
			Priority,
			DisplayMessageEnglish,
			DisplayMessageChineseTraditional,
			DisplayMessageChineseSimplified,
		}
	}
}
