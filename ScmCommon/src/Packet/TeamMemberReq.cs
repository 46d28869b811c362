/*
 * Request packet asking for a team's member list, identifying the team only by the id stored under
 * the Id key; the dictionary constructor restores it on receipt.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
	public class TeamMemberReq : PacketBase
	{
		public override byte Code
		{
			get
			{
				return (byte)RequestCode.TeamMember;
			}
		}
		private long teamId;
		[PacketParameterAttribute(Code = (byte)ParameterCode.Id)]
		public long TeamId
		{
			get
			{
				return teamId;
			}
			set
			{
				teamId = value;
			}
		}
		public TeamMemberReq()
		{
		}
		public TeamMemberReq(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
