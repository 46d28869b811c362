/*
 * Exposes gift code master data loaded by the base ScmMaster logic through one shared Instance.
 * GetRewardMasterDataList returns a new list of all entries in dictionary enumeration order, so
 * changing that list leaves the stored data untouched.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// ギフトコードのマスターデータを管理・提供するクラスです。
	/// </summary>
	public class GiftCodeMaster : ScmMaster<GiftCodeMasterData>
	{
		public override string Filename
		{
			get { return "giftcodes.csv"; }
		}

		public static GiftCodeMaster Instance
		{
			get { return instance; }
		}

		private GiftCodeMaster()
		{
		}

		protected override Dictionary<int, GiftCodeMasterData> createMasterData()
		{
			return new Dictionary<int, GiftCodeMasterData>();
		}

		public List<GiftCodeMasterData> GetRewardMasterDataList()
		{
			return this.masterData.Values.ToList();

		}
		private static readonly GiftCodeMaster instance = new GiftCodeMaster();
	}

}
