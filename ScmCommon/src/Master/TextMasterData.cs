/*
 * Holds one localized text entry read from a row of string fields: an ID, a category, three tag
 * IDs and text in three languages, each passed through Utility.ReplaceFormat when stored. Text
 * answers for Utility.Language and GetText for a caller-given language; both fall back to Chinese
 * Simplified when the language has no entry. Read failures are rethrown with the row's first field
 * or "Empty", keeping the original exception inside.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
	public class TextMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int categoryId;
		private readonly int tagId1;
		private readonly int tagId2;
		private readonly int tagId3;
		/// <summary>
		/// The seeded Chinese Simplified entry guarantees that both fallbacks find a key.
		/// </summary>
		private readonly Dictionary<Scm.Common.GameParameter.Language , string> multiLanguageDic = new Dictionary<GameParameter.Language,string>{{GameParameter.Language.ChineseSimplified, ""}};

		public int ID{ get{ return this.id;}}
		public int CategoryId{ get{ return this.categoryId;}}
		public int TagId1{ get{ return this.tagId1;}}
		public int TagId2{ get{ return this.tagId2;}}
		public int TagId3{ get{ return this.tagId3;}}
		public string Text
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
		/// <summary>
		/// Only Chinese Simplified, English and Chinese Traditional have entries after
		/// construction, so any other language returns the Chinese Simplified text.
		/// </summary>
		public string GetText(Scm.Common.GameParameter.Language language)
		{
			if(multiLanguageDic.ContainsKey(language))
			{
				return multiLanguageDic[language];
			}
			
			return multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified];
		}
		
		public TextMasterData(string[] masterData)
		{
			try 
			{ 
				this.id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
				this.categoryId = Utility.TryParseInt(masterData[(int)Column.CategoryId], 0);
				this.tagId1 = Utility.TryParseInt(masterData[(int)Column.TagId1], 0);
				this.tagId2 = Utility.TryParseInt(masterData[(int)Column.TagId2], 0);
				this.tagId3 = Utility.TryParseInt(masterData[(int)Column.TagId3], 0);
				// Column 1 fills Chinese Simplified first and column 9 then replaces it, so the
				// stored Simplified text comes from the ChineseSimplified column.
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = Utility.ReplaceFormat(masterData[(int)Column.Text]);
				multiLanguageDic[Scm.Common.GameParameter.Language.English] = Utility.ReplaceFormat(masterData[(int)Column.English]);
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseTraditional] = Utility.ReplaceFormat(masterData[(int)Column.ChineseTraditional]);
				multiLanguageDic[Scm.Common.GameParameter.Language.ChineseSimplified] = Utility.ReplaceFormat(masterData[(int)Column.ChineseSimplified]);
			
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException (" TextMasterData:Num Of Column Error " + masterData[(int)Column.ID], e);
				}
				else 
				{

					throw new IndexOutOfRangeException (" TextMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException (" TextMasterData : " + masterData[(int)Column.ID], e);
				}
				else 
				{
				
					throw new FormatException (" TextMasterData : Empty", e);
				}
			}
		}

		/// <summary>
		/// The last member, ChineseSimplified, is index 9, so a complete row needs ten fields.
		/// </summary>
		private enum Column
		{
			ID = 0,
			Text,
			Description,
			CategoryId,
			TagId1,
			TagId2,
			TagId3,
			English,
			ChineseTraditional,
			ChineseSimplified,
		}
	}
}
