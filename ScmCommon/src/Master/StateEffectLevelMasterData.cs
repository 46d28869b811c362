/*
 * Holds one level of a state effect, parsed from a row of string fields, with a display message
 * per language. Three languages get texts from the row; DisplayMessage picks the one for
 * Utility.Language and falls back to Chinese Simplified for any other. Read failures are rethrown
 * with the row's first field or "Empty", the original exception kept inside.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	public class StateEffectLevelMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int stateEffectID;
		private readonly int level;
		/// <summary>
		/// The Chinese Simplified entry is seeded here so the fallback lookup in DisplayMessage
		/// always finds its key.
		/// </summary>
		private readonly Dictionary<Scm.Common.GameParameter.Language , string> multiLanguageDic = new Dictionary<GameParameter.Language,string>{{GameParameter.Language.ChineseSimplified, ""}};
		public int ID { get { return this.id; } }
		public int StateEffectID { get { return this.stateEffectID; } }
		public int Level { get { return this.level; } }
		public string DisplayMessage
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

		public StateEffectLevelMasterData(string[] masterData)
		{
			try
			{
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				this.stateEffectID = Utility.TryParseInt(masterData[(int)Column.StateEffectId], 0);
				this.level = Utility.TryParseInt(masterData[(int)Column.Level], 0);
				
				// Chinese Simplified is written twice: the value from DisplayMessage (column 3) is
				// replaced by the one from DisplayMessageChineseSimplified (column 6), so the
				// later column is what callers see.
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = masterData[(int)Column.DisplayMessage];
				multiLanguageDic[Scm.Common.GameParameter.Language.English] = masterData[(int)Column.DisplayMessageEnglish];
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseTraditional] = masterData[(int)Column.DisplayMessageChineseTraditional];
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = masterData[(int)Column.DisplayMessageChineseSimplified];
				
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" StateEffectLevelMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new IndexOutOfRangeException(" StateEffectLevelMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" StateEffectLevelMasterData : " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new FormatException(" StateEffectLevelMasterData : Empty", e);
				}
			}
		}

		/// <summary>
		/// Positions run from 0 to 6, so a complete row has seven fields; a shorter one throws when
		/// index 6 is read.
		/// </summary>
		private enum Column : byte
		{
			Id = 0,
			StateEffectId,
			Level,
			DisplayMessage,
			DisplayMessageEnglish,
			DisplayMessageChineseTraditional,
			DisplayMessageChineseSimplified,
		}
	}
}
