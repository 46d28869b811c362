namespace Scm.Common.Packet
{
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;

    /// <summary>
    /// Request with no parameters; only the packet code 225 identifies it.
    /// </summary>
    public class OwnSocityInfoReq : PacketBase
    {
        public override byte Code
        {
            get { return 225; }
        }

    	public OwnSocityInfoReq()
		{
		}

		public OwnSocityInfoReq(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
