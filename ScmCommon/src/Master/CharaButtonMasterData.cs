/*
 * Stores one character button row: an ID, a name, an icon file name and a button label in three
 * languages. The label dictionary is filled at construction, and ButtonName reads the entry for
 * Utility.Language on each access, falling back to ChineseSimplified. A shared Dummy instance with
 * ID 0 and empty strings serves callers that need a placeholder.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	public class CharaButtonMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>() { { Language.ChineseSimplified, "" } };
		private readonly string iconFile;

		public static CharaButtonMasterData Dummy { get { return dummyMasterData; } }

		/// <summary>
		/// Seven positions run from Id 0 to ButtonNameChineseSimplified 6. IconFile sits at 3,
		/// between the base label and the localized labels.
		/// </summary>
		private enum Column : byte
		{
			Id,
			Name,
			ButtonName,
			IconFile,
			ButtonNameEnglish,
			ButtonNameChineseTraditional,
			ButtonNameChineseSimplified,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public string ButtonName { get { return multiLanguageDic.ContainsKey( Utility.Language ) ? multiLanguageDic[ Utility.Language ] : multiLanguageDic[ Language.ChineseSimplified ]; } }
		public string IconFile { get { return iconFile; } }

		public CharaButtonMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
				this.iconFile = masterData[ (byte)Column.IconFile ];
				// The base ButtonName column is written first and then replaced by
				// ButtonNameChineseSimplified, so only the latter's text stays under
				// ChineseSimplified.
				this.multiLanguageDic[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.ButtonName ] );
				this.multiLanguageDic[ Language.English ] = Utility.ReplaceFormat( masterData[ (byte)Column.ButtonNameEnglish ] );
				this.multiLanguageDic[ Language.ChineseTraditional ] = Utility.ReplaceFormat( masterData[ (byte)Column.ButtonNameChineseTraditional ] );
				this.multiLanguageDic[ Language.ChineseSimplified ] = Utility.ReplaceFormat( masterData[ (byte)Column.ButtonNameChineseSimplified ] );
			}
			catch( IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new IndexOutOfRangeException( " CharaButtonMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new IndexOutOfRangeException( " CharaButtonMasterData:Num Of Column Error Empty", ex );
			}
			catch( FormatException ex )
			{
				throw 0 < masterData.Length ? new FormatException( " CharaButtonMasterData : " + masterData[ 0 ], ex ) : new FormatException( " CharaButtonMasterData : Empty", ex );
			}
		}

		/// <summary>
		/// Builds the placeholder. The dictionary initializer has already added the empty
		/// ChineseSimplified entry, so ButtonName returns an empty string for any language.
		/// </summary>
		private CharaButtonMasterData()
		{
			this.id = 0;
			this.name = "";
			this.multiLanguageDic[ Language.ChineseSimplified ] = "";
			this.iconFile = "";
		}

		private static readonly CharaButtonMasterData dummyMasterData = new CharaButtonMasterData();
	}
}
