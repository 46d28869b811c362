using System.Collections.Generic;
using Garnorex.Photon.Packet;
namespace Scm.Common.Packet
{
	/// <summary>
	/// Invitation to one or more players; the ID array under key 11 is required.
	/// </summary>
	public class TeamInviteReq : PacketBase
	{
		public override byte Code
		{
			get
			{
				return 181;
			}
		}
		private long[] playerIds;
		[PacketParameterAttribute(Code = 11, IsOptional = false)]
		public long[] PlayerIds
		{
			get
			{
				return playerIds;
			}
			set
			{
				playerIds = value;
			}
		}
		public TeamInviteReq()
		{
		}
		public TeamInviteReq(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
