namespace Scm.Common.Packet
{
	using System.Collections.Generic;

	/// <summary>
	/// Request with no parameters; only code 192 identifies it.
	/// </summary>
	public class ReceiveWebStoreReq : Garnorex.Photon.Packet.PacketBase
	{
		public override byte Code
		{
			get { return 192; }
		}

		public ReceiveWebStoreReq()
		{
		}

		public ReceiveWebStoreReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
