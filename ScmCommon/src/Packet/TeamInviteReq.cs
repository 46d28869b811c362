/*
 * Request packet for a team invite: the invited players' ids travel as a single long array under
 * the Id key, marked required, and the dictionary constructor rebuilds it on receipt.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
	public class TeamInviteReq : PacketBase
	{
		public override byte Code
		{
			get
			{
				return (byte)RequestCode.TeamInvite;
			}
		}
		private long[] playerIds;
		[PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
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
