/*
 * Converts an avatar id and count to and from a byte-keyed dictionary, with GetPacket and the
 * internal constructor sharing key codes 0 and 1.
 */
using System.Collections.Generic;

namespace Scm.Common.Packet
{
	public class ObtainedCharacterAvatarParameter
	{
		private const int Code_Id = 0;
		private const int Code_Count = 1;

		public int Id { get; private set; }
		public int Count { get; private set; }

		public ObtainedCharacterAvatarParameter(int id, int count)
		{
			Id = id;
			Count = count;
		}

		internal Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_Id] = Id;
			packet[Code_Count] = Count;

			return packet;
		}

		internal ObtainedCharacterAvatarParameter(Dictionary<byte, object> parameters)
		{
			// A failed read is swallowed, leaving Id or Count at 0.
			try
			{
				Id = Utility.TryGetValue<int>(parameters, Code_Id);
				Count = Utility.TryGetValue<int>(parameters, Code_Count);
			}
			catch (System.Exception) { }
		}
	}
}
