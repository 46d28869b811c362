/*
 * Holds one login bonus row and, while the row is built, attaches that bonus's reward sets. The
 * constructor parses the id, group, order and disable cells, then asks
 * LoginBonusRewardSetMaster.Instance for the reward-set list stored under this row's id. If that
 * lookup fails, the row is marked disabled. The lookup runs inside the constructor, so the
 * reward-set master's contents at that moment decide both the list and the flag.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;

namespace Scm.Common.XwMaster
{
	public class LoginBonusMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly int group;
		private readonly int order;
		private readonly bool disableFlag;
		private readonly List<LoginBonusRewardSetMasterData> rewardSetList;

		public int ID{
			get{ return id; }
		}
		public string Name{
			get{ return name; }
		}
		public int GroupId {
			get { return group; }
		}
		public int Order {
			get { return order; }
		}
		public bool DisableFlag {
			get { return disableFlag; }
		}
		/// <summary>
		/// Returns the stored list reference, so any change a caller makes to the list is seen by
		/// every other reader.
		/// </summary>
		public List<LoginBonusRewardSetMasterData> RewardSetList {
			get { return rewardSetList; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoginBonusMasterData(string[] masterData)
		{
			try
			{
				this.id 			= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				this.name 			= masterData[(byte)Column.Name];
				this.group 			= Utility.TryParseInt(masterData[(byte)Column.Group], 0);
				this.order 			= Utility.TryParseInt(masterData[(byte)Column.Order], 0);
				// Only a parsed value of exactly 1 disables the row; 0, 2 or any other value
				// leaves it enabled unless the reward-set lookup below fails.
				this.disableFlag 	= Utility.TryParseInt(masterData[(byte)Column.DisableFlag], 0) == 1;
				if(!LoginBonusRewardSetMaster.Instance.TryGetMasterDataList(this.id, out this.rewardSetList))
				{
					//rewardSetがない場合はmasterを無効にする
					disableFlag = true;
				}
			}
			catch (IndexOutOfRangeException e)
			{
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" LoginBonusMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" LoginBonusMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if(0 < masterData.Length){
					throw new FormatException(" LoginBonusMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" LoginBonusMasterData : Empty", e);
				}
			}
		}

		private enum Column : byte
		{
			Id,
			Name,
			Group,
			Order,
			DisableFlag,
		}
	}
}
