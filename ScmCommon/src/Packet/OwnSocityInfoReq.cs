/*
 * A request that carries no fields of its own; it is identified only by the OwnSocityInfo request
 * code returned from Code.
 */
namespace Scm.Common.Packet
{
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;
    using Scm.Common.PacketCode;

    public class OwnSocityInfoReq : PacketBase
    {
        public override byte Code
        {
            get { return (byte)RequestCode.OwnSocityInfo; }
        }

    	public OwnSocityInfoReq()
		{
		}

		public OwnSocityInfoReq(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
