/*
 * Holds one name row for a character or object, keeping the name per language in a dictionary. The
 * constructor fills the dictionary from the name and language cells. Name returns the entry for
 * Utility.Language or, when that language has no entry, the simplified Chinese one. Column
 * positions come from the private Column enum, and a short row is rethrown with the class name and
 * first cell.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;

namespace Scm.Common.XwMaster
{
	/// <summary>
	/// キャラクター・オブジェクトの名前情報管理
	/// </summary>
	public class ObjectNameMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int characterId;

		/// <summary>
		/// The dictionary starts with a simplified Chinese entry so the fallback key used by Name
		/// is always present.
		/// </summary>
		private readonly Dictionary<GameParameter.Language, string> multiLanguageDic = new Dictionary<GameParameter.Language, string>(){
			{GameParameter.Language.ChineseSimplified, ""},
		};
		
		public int ID{
			get{ return id; }
		}
		public int CharacterId {
			get { return characterId; }
		}
		public string Name
		{
			get { 
				// After construction the keys are ChineseSimplified, English and
				// ChineseTraditional. For example, English returns the English cell, and any
				// language without a key returns the simplified Chinese value.
				if(multiLanguageDic.ContainsKey(Utility.Language)){
					return multiLanguageDic[Utility.Language];
				}
				return multiLanguageDic[GameParameter.Language.ChineseSimplified]; 
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="masterData"></param>
		public ObjectNameMasterData(string[] masterData)
		{
			try
			{
				this.id 		= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				this.characterId 		= Utility.TryParseInt(masterData[(byte)Column.ObjectId], 0);
				// Both the Name cell and the ChineseSimplified cell write to the simplified
				// Chinese key; the ChineseSimplified cell is written last, so its value is the one
				// kept.
				multiLanguageDic[GameParameter.Language.ChineseSimplified]   	= masterData[(byte)Column.Name];
				multiLanguageDic[GameParameter.Language.English]   				= masterData[(byte)Column.English];
				multiLanguageDic[GameParameter.Language.ChineseTraditional]   	= masterData[(byte)Column.ChineseTraditional];
				multiLanguageDic[GameParameter.Language.ChineseSimplified]   	= masterData[(byte)Column.ChineseSimplified];

			}
			catch (IndexOutOfRangeException e)
			{
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" ObjectNameMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" ObjectNameMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if(0 < masterData.Length){
					throw new FormatException(" ObjectNameMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" ObjectNameMasterData : Empty", e);
				}
			}
		}

		private enum Column : byte
		{
			Id,
			ObjectId,
			Name,
			English,
			ChineseTraditional,
			ChineseSimplified,
		}

	}
}
