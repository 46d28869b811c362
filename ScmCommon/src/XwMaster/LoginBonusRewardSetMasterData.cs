/*
 * Holds one reward-set row of a login bonus and passes reward questions on to RewardItemMaster.
 * The constructor parses the id, login bonus id, order and reward item group id by their Column
 * positions and keeps the name cell as given. The reward item group id has no getter. It is used
 * only as the key for NumOfRewardItem and TryGetRandomMasterData, and both query
 * RewardItemMaster.Instance each time they are called.
 */
using System;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;

namespace Scm.Common.XwMaster
{
	public class LoginBonusRewardSetMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly int loginBonusId;
		private readonly int order;
		private readonly int rewardItemGroupId;

		public int ID{
			get{ return id; }
		}
		public string Name{
			get{ return name; }
		}
		public int LoginBonusId {
			get { return loginBonusId; }
		}
		public int Order {
			get { return order; }
		}
        /// <summary>
        /// The count is not cached: every read asks RewardItemMaster again, so it follows whatever
        /// that master holds at the time.
        /// </summary>
        public int NumOfRewardItem
        {
            get { return RewardItemMaster.Instance.GetNumOfRewardItem(rewardItemGroupId); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginBonusRewardSetMasterData(string[] masterData)
		{
			try
			{
				this.id 				= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				this.name 				= masterData[(byte)Column.Name];
				this.loginBonusId 		= Utility.TryParseInt(masterData[(byte)Column.LoginBonusId], 0);
				this.order 				= Utility.TryParseInt(masterData[(byte)Column.Order], 0);
				this.rewardItemGroupId 	= Utility.TryParseInt(masterData[(byte)Column.RewardItemGroupId], 0);
			}catch (IndexOutOfRangeException e){
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" LoginBonusRewardSetMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" LoginBonusRewardSetMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if(0 < masterData.Length){
					throw new FormatException(" LoginBonusRewardSetMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" LoginBonusRewardSetMasterData : Empty", e);
				}
			}
		}

		private enum Column : byte
		{
			Id,
			Name,
			LoginBonusId,
			Order,
			RewardItemGroupId,
		}

        /// <summary>
        /// Passes rand and this set's reward item group to RewardItemMaster unchanged; both the
        /// return value and the out value come from that call.
        /// </summary>
        public bool TryGetRandomMasterData(int rand, out RewardItemMasterData rewardItemMaster)
        {
            return RewardItemMaster.Instance.TryGetRandomMasterData(rewardItemGroupId, rand, out rewardItemMaster);
        }
	}
}
