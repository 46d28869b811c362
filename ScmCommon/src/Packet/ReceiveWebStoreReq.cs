/*
 * A request with no fields of its own; it is told apart only by the ReceiveWebStore request code
 * returned from Code.
 */
namespace Scm.Common.Packet
{
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	public class ReceiveWebStoreReq : Garnorex.Photon.Packet.PacketBase
	{
		public override byte Code
		{
			get { return (byte)RequestCode.ReceiveWebStore; }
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
