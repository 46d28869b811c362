/*
 * Describes one group member as a set of keyed values: player id, name, login flag, character id
 * and skin id each map to a byte key. The inherited GetPacket flattens an instance into a
 * dictionary, and the dictionary constructor rebuilds one. TeamInfoEvent and TeamMemberRes nest
 * these dictionaries in their member arrays.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
	public class GroupMemberParameter : PacketBase
	{
		public override byte Code
		{
			get
			{
				// Returns 0; in the shown code this type travels nested inside other packets'
				// member arrays.
				return 0;
			}
		}
		private long playerId;
		[PacketParameterAttribute(Code = (byte)ParameterCode.Id)]
		public long PlayerId
		{
			get
			{
				return playerId;
			}
			set
			{
				playerId = value;
			}
		}
		private string playerName;
		[PacketParameterAttribute(Code = (byte)ParameterCode.Name)]
		public string PlayerName
		{
			get
			{
				return playerName;
			}
			set
			{
				playerName = value;
			}
		}
		private bool isLogin;
		/// <summary>
		/// The login state is stored under the generic Boolean key.
		/// </summary>
		[PacketParameterAttribute(Code = (byte)ParameterCode.Boolean)]
		public bool IsLogin
		{
			get
			{
				return isLogin;
			}
			set
			{
				isLogin = value;
			}
		}
		private int characterId;
		/// <summary>
		/// All five keys are required; CharacterId and SkinId just say so explicitly.
		/// </summary>
		[PacketParameterAttribute(Code = 181, IsOptional = false)]
		public int CharacterId
		{
			get
			{
				return characterId;
			}
			set
			{
				characterId = value;
			}
		}
		private int skinId;
		[PacketParameterAttribute(Code = (byte)ParameterCode.SkinId, IsOptional = false)]
		public int SkinId
		{
			get
			{
				return skinId;
			}
			set
			{
				skinId = value;
			}
		}
		public GroupMemberParameter()
		{
		}
		public GroupMemberParameter(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
