/*
 * Response packet returning a team id, its members and a required version number. Members are
 * stored as an array of dictionaries under key 179, the same key TeamInfoEvent uses. StoreMembers
 * and GetMembers convert these to and from GroupMemberParameter objects as in TeamInfoEvent,
 * catching exceptions into SetErrorMessage.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
	public class TeamMemberRes : PacketBase
	{
		public override byte Code
		{
			get
			{
				return (byte)ResponseCode.TeamMember;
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
		private int version;
		[PacketParameterAttribute(Code = 14, IsOptional = false)]
		public int Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}
		public TeamMemberRes()
		{
		}
		/// <summary>
		/// Sets only Version; the team id and members are assigned afterwards, members via
		/// StoreMembers.
		/// </summary>
		public TeamMemberRes(int version)
		{
			Version = version;
		}
		public TeamMemberRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
		public void StoreMembers(IList<GroupMemberParameter> members)
		{
			try
			{
				// A null members list throws here and is caught, leaving Parameters_MemberInfo as
				// it was.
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
				// A missing array throws on Length; the caught error yields an empty list.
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
	}
}
