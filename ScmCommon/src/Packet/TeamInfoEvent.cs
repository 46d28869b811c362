/*
 * Event packet carrying a team's details and its member list as raw dictionaries under the
 * attributed keys. StoreTeamParameter and StoreMembers flatten TeamParameter and
 * GroupMemberParameter objects through GetPacket, and GetTeamParameter and GetMembers rebuild
 * those objects. Each helper catches any exception and records its text through SetErrorMessage
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
	public class TeamInfoEvent : PacketBase
	{
		public override byte Code
		{
			get
			{
				return (byte)EventCode.TeamInfo;
			}
		}
		private Dictionary<byte, object> teamInfo;
		[PacketParameterAttribute(Code = 20)]
		public Dictionary<byte, object> Parameter_TeamInfo
		{
			get
			{
				return teamInfo;
			}
			set
			{
				teamInfo = value;
			}
		}
		private Dictionary<byte, object>[] memberInfo;
		[PacketParameterAttribute(Code = 179)]
		public Dictionary<byte, object>[] Parameters_MemberInfo
		{
			get
			{
				return memberInfo;
			}
			set
			{
				memberInfo = value;
			}
		}
		public TeamInfoEvent()
		{
		}
		public TeamInfoEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
		public void StoreMembers(IList<GroupMemberParameter> members)
		{
			try
			{
				// The array length equals members.Count, and null entries leave a null slot so
				// indices stay aligned; for example, [a, null, c] becomes [dict, null, dict]. A
				// null list throws here and is caught, leaving the previous array.
				Parameters_MemberInfo = new Dictionary<byte, object>[members.Count];
				for (int i = 0; i < Parameters_MemberInfo.Length; i++)
				{
					if (members[i] != null)
					{
						Parameters_MemberInfo[i] = members[i].GetPacket();
					}
				}
			}
			catch (Exception ex)
			{
				base.SetErrorMessage(ex.ToString());
			}
		}
		public List<GroupMemberParameter> GetMembers()
		{
			var list = new List<GroupMemberParameter>();
			try
			{
				Dictionary<byte, object>[] members = Parameters_MemberInfo;
				// If no member array was set, Length throws and is caught, so an empty list is
				// returned.
				for (int i = 0; i < members.Length; i++)
				{
					list.Add(new GroupMemberParameter(members[i]));
				}
			}
			catch (Exception ex)
			{
				base.SetErrorMessage(ex.ToString());
			}
			return list;
		}
		public void StoreTeamParameter(TeamParameter teamInfo)
		{
			try
			{
				// A null team leaves Parameter_TeamInfo unchanged.
				if (teamInfo != null)
				{
					Parameter_TeamInfo = teamInfo.GetPacket();
				}
			}
			catch (Exception ex)
			{
				base.SetErrorMessage(ex.ToString());
			}
		}
		public TeamParameter GetTeamParameter()
		{
			// This default is returned if building from the stored dictionary throws.
			var teamParameter = new TeamParameter();
			try
			{
				teamParameter = new TeamParameter(Parameter_TeamInfo);
			}
			catch (Exception ex)
			{
				base.SetErrorMessage(ex.ToString());
			}
			return teamParameter;
		}
	}
}
