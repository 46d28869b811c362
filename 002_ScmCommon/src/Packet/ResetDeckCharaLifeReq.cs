namespace Scm.Common.Packet
{
	using Garnorex.Photon.Packet;
	using System.Collections.Generic;

	/// <summary>
	/// Request to reset a deck character's life; both parameters are required, so each must be set
	/// before sending.
	/// </summary>
	public class ResetDeckCharaLifeReq : PacketBase
	{
		public override byte Code { get { return 226; } }

		private int index;
		[PacketParameter(Code = 12, IsOptional = false)]
		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		private short inFieldId;
		/// <summary>
		/// Parameter code 80 carries a short, so values outside the short range cannot be sent.
		/// </summary>
		[PacketParameter(Code = 80, IsOptional = false)]
		public short InFieldId
		{
			get { return inFieldId; }
			set { inFieldId = value; }
		}

		public ResetDeckCharaLifeReq()
		{
		}

		public ResetDeckCharaLifeReq(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
