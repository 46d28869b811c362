/*
 * Turns one 18-field row into a battle rule with an ID, a name and four localized texts: info,
 * message and their red counterparts. The constructor fills one dictionary per text with entries
 * for ChineseSimplified, English and ChineseTraditional, and passes each value through
 * Utility.ReplaceFormat. The getters pick the entry for Utility.Language at the moment they are
 * read and fall back to ChineseSimplified. The text shown therefore follows the current language
 * setting rather than the one active when the row was loaded.
 */
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	public class BattleRuleMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		/// <summary>
		/// All four dictionaries are seeded with an empty ChineseSimplified entry, so the fallback
		/// key the getters use exists even before the constructor writes it.
		/// </summary>
		private readonly Dictionary<Language, string> multiLanguageDicInfo = new Dictionary<Language, string>() { { Language.ChineseSimplified, "" } };
		private readonly Dictionary<Language, string> multiLanguageDicRedInfo = new Dictionary<Language, string>() { { Language.ChineseSimplified, "" } };
		private readonly Dictionary<Language, string> multiLanguageDicMessage = new Dictionary<Language, string>() { { Language.ChineseSimplified, "" } };
		private readonly Dictionary<Language, string> multiLanguageDicRedMessage = new Dictionary<Language, string>() { { Language.ChineseSimplified, "" } };

		protected enum Column : byte
		{
			Id,
			Name,
			Info,
			Message,
			InfoEnglish,
			MessageEnglish,
			InfoChineseTraditional,
			MessageChineseTraditional,
			InfoChineseSimplified,
			MessageChineseSimplified,
			RedInfo,
			RedMessage,
			RedInfoEnglish,
			RedMessageEnglish,
			RedInfoChineseTraditional,
			RedMessageChineseTraditional,
			RedInfoChineseSimplified,
			RedMessageChineseSimplified,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		/// <summary>
		/// Only the three keys written by the constructor ever exist, so any other Language value
		/// returns the ChineseSimplified text.
		/// </summary>
		public string Info { get { return multiLanguageDicInfo.ContainsKey( Utility.Language ) ? multiLanguageDicInfo[ Utility.Language ] : multiLanguageDicInfo[ Language.ChineseSimplified ]; } }
		public string RedInfo
		{
			get
			{
				string info;
				// TryGetValue gives the same result as the ContainsKey path in Info, using one
				// lookup instead of two.
				if( !multiLanguageDicRedInfo.TryGetValue( Utility.Language, out info ) )
				{
					info = multiLanguageDicRedInfo[ Language.ChineseSimplified ];
				}
				return info;
			}
		}

		public string Message { get { return multiLanguageDicMessage.ContainsKey( Utility.Language ) ? multiLanguageDicMessage[ Utility.Language ] : multiLanguageDicMessage[ Language.ChineseSimplified ]; } }
		public string RedMessage
		{
			get
			{
				string message;
				if( !multiLanguageDicRedMessage.TryGetValue( Utility.Language, out message ) )
				{
					message = multiLanguageDicRedMessage[ Language.ChineseSimplified ];
				}
				return message;
			}
		}

		public BattleRuleMasterData( string[] masterData )
		{
			try
			{
				// Column positions run from Id 0 to RedMessageChineseSimplified 17. A row with 17
				// fields passes every earlier read and then fails at index 17 with an
				// IndexOutOfRangeException.
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
				// The ChineseSimplified entry is written twice: first from the Info column, then
				// replaced by InfoChineseSimplified at column 8. The stored text therefore comes
				// from column 8, while column 2 still has to exist in the row. The same order
				// holds for Message, RedInfo and RedMessage.
				this.multiLanguageDicInfo[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.Info ] );
				this.multiLanguageDicInfo[ Language.English ] = Utility.ReplaceFormat( masterData[ (byte)Column.InfoEnglish ] );
				this.multiLanguageDicInfo[ Language.ChineseTraditional ] = Utility.ReplaceFormat( masterData[ (byte)Column.InfoChineseTraditional ] );
				this.multiLanguageDicInfo[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.InfoChineseSimplified ] );
				this.multiLanguageDicMessage[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.Message ] );
				this.multiLanguageDicMessage[ Language.English ] = Utility.ReplaceFormat( masterData[ (byte)Column.MessageEnglish ] );
				this.multiLanguageDicMessage[ Language.ChineseTraditional ] = Utility.ReplaceFormat( masterData[ (byte)Column.MessageChineseTraditional ] );
				this.multiLanguageDicMessage[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.MessageChineseSimplified ] );
				this.multiLanguageDicRedInfo[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedInfo ] );
				this.multiLanguageDicRedInfo[ Language.English ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedInfoEnglish ] );
				this.multiLanguageDicRedInfo[ Language.ChineseTraditional ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedInfoChineseTraditional ] );
				this.multiLanguageDicRedInfo[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedInfoChineseSimplified ] );
				this.multiLanguageDicRedMessage[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedMessage ] );
				this.multiLanguageDicRedMessage[ Language.English ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedMessageEnglish ] );
				this.multiLanguageDicRedMessage[ Language.ChineseTraditional ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedMessageChineseTraditional ] );
				this.multiLanguageDicRedMessage[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.RedMessageChineseSimplified ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				// Both handlers rethrow with the row's first field appended, or with Empty when
				// the array has no fields, and keep the original error as the inner exception.
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " BattleRuleMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " BattleRuleMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " BattleRuleMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " BattleRuleMasterData : Empty", ex );
			}
		}
	}
}
