/*
 * A request carrying one required byte under the Type parameter code. Environment views that byte
 * as an EnvironmentType, so both properties share one stored value.
 */
namespace Scm.Common.Packet
{
	using Garnorex.Photon.Packet;
	using Scm.Common.GameParameter;
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	public class ServerMappingReq : PacketBase
	{
		public override byte Code
		{
			get
			{
				return (byte)RequestCode.ServerMapping;
			}
		}

		private byte environment;
		[PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
		public byte _environment
		{
			get
			{
				return environment;
			}
			set
			{
				environment = value;
			}
		}

		public EnvironmentType Environment
		{
			get
			{
				// The cast does not check the value, so a received byte with no matching member
				// comes back as an unnamed EnvironmentType value.
				return (EnvironmentType)_environment;
			}
			set
			{
				_environment = (byte)value;
			}
		}

		public ServerMappingReq()
		{
		}

		public ServerMappingReq(System.Collections.Generic.Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
