using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using System.Collections.Generic;

namespace Scm.Common.Packet
{
	public class CreatePlayerRes : PacketBase
	{
		private byte m_value;

		private long m_value2;

		public override byte Code => 144;

		/// <summary>
		/// Only this byte is serialized. CreatePlayerResult has no attribute and only reads and
		/// writes it.
		/// </summary>
		[PacketParameter(Code = 126, IsOptional = false)]
		public byte _createPlayerResult
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		public CreatePlayerResult CreatePlayerResult
		{
			get
			{
				// The cast is unchecked, so an unknown byte becomes an enum value with no named
				// member.
				return (CreatePlayerResult)_createPlayerResult;
			}
			set
			{
				_createPlayerResult = (byte)value;
			}
		}

		[PacketParameter(Code = 11, IsOptional = false)]
		public long Id
		{
			get
			{
				return m_value2;
			}
			set
			{
				m_value2 = value;
			}
		}

		public CreatePlayerRes()
		{
		}

		public CreatePlayerRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
