/*
 * Carries a team operation as a required byte under the Type code, plus a player ID under code 181
 * that is marked optional. Operation converts the byte to and from OperationType.
 */
namespace Scm.Common.Packet
{
	using Garnorex.Photon.Packet;
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	public class TeamOperationReq : PacketBase
	{
		/// <summary>
		/// Sent as bytes 0, 1 and 2 in declared order, so reordering members changes their meaning
		/// on the wire.
		/// </summary>
		public enum OperationType : byte
		{
			RemoveMember, // 除名
			Exit, // 退団
			Dismiss, // 解散
		}

		public override byte Code
		{
			get { return (byte)RequestCode.TeamOperation; }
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
				return (OperationType)_operation;
			}
			set
			{
				_operation = (byte)value;
			}
		}

		/// <summary>
		/// Unlike the operation, this value is marked optional; if a sender never sets it, it stays
		/// zero in this object.
		/// </summary>
		private long playerId;
		[PacketParameter(Code = 181, IsOptional = true)]
		public long PlayerId
		{
			get { return playerId; }
			set { playerId = value; }
		}

		public TeamOperationReq()
		{
		}

		public TeamOperationReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
