/*
 * Loads NG words through the base master load and then copies each entry's Word into the flat
 * array exposed by Words. The array starts empty, so Words is not null before a load, and a failed
 * load returns false without replacing the previous array.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// 中国版NGワードのマスターデータを管理・提供するクラスです。
	/// </summary>
	public sealed class ChinaNgWordMaster : ScmMaster<ChinaNgWordMasterData>
	{
		#region Properties

		public override string Filename
		{
			get { return "china_ng_words.csv"; }
		}

		public static ChinaNgWordMaster Instance
		{
			get { return instance; }
		}

		public string[] Words
		{
			get { return words; }
		}

		private string[] words = new string[0];
		#endregion

		#region Constructor

		public ChinaNgWordMaster()
		{
		}
		#endregion

		#region Methods

		protected override Dictionary<int, ChinaNgWordMasterData> createMasterData()
		{
			return new Dictionary<int, ChinaNgWordMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			if (!base.ReadMasterData(filePath))
			{
				return false;
			}

			// Sized to the entry count and filled in dictionary enumeration order.
			words = new string[masterData.Count];
			var i = 0;
			foreach (var data in masterData.Values)
			{
				words[i] = data.Word;
				i++;
			}

			return true;
		}

		#endregion

		private static readonly ChinaNgWordMaster instance = new ChinaNgWordMaster();
	}
}
