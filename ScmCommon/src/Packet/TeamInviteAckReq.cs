/*
 * Carries a team ID under parameter code 94 and an operation byte under the Type code. Both are
 * required, and Operation reads and writes that byte as OperationType.
 */
namespace Scm.Common.Packet
{
	using Garnorex.Photon.Packet;
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	public class TeamInviteAckReq : PacketBase
	{
		/// <summary>
		/// Members are sent as bytes 0, 1 and 2 in declared order; inserting a member mid-list
		/// would change the bytes sent for the later ones.
		/// </summary>
		public enum OperationType : byte
		{
			Accept,
			Reject,
			JoinRecruitment,
		}

		public override byte Code
		{
			get { return (byte)RequestCode.TeamInviteAck; }
		}

		private long teamId;
		[PacketParameter(Code = 94, IsOptional = false)]
		public long TeamId
		{
			get { return teamId; }
			set { teamId = value; }
		}

		private byte operation;
		[PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
		public byte _operation
		{
			get
			{
				return operation;
			}
			set
			{
				operation = value;
			}
		}

		public OperationType Operation
		{
			get
			{
				// An unchecked cast, so a byte above 2 becomes an unnamed OperationType value.
				return (OperationType)_operation;
			}
			set
			{
				_operation = (byte)value;
			}
		}

		public TeamInviteAckReq()
		{
		}

		public TeamInviteAckReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
