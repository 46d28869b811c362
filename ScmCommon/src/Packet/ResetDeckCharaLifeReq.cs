/*
 * A request with two required values: an int Index under the Number code and a short InFieldId
 * under the InFieldId code. It is sent with the ResetDeckCharaLife request code.
 */
namespace Scm.Common.Packet
{
	using Garnorex.Photon.Packet;
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	public class ResetDeckCharaLifeReq : PacketBase
	{
		public override byte Code { get { return (byte)RequestCode.ResetDeckCharaLife; } }

		private int index;
		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		/// <summary>
		/// Held as short, so only values from -32768 to 32767 fit.
		/// </summary>
		private short inFieldId;
		[PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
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
