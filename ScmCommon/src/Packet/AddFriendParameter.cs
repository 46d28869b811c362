/*
 * Converts a friend request (player id, friend id, message) to and from a byte-keyed dictionary:
 * GetPacket writes the three values under key codes 0 to 2, and the internal constructor reads
 * them back under the same codes.
 */
using System.Collections.Generic;

namespace Scm.Common.Packet
{
	public class AddFriendParameter : IParameterBase
	{
		private const byte Code_PlayerId = 0;
		private const byte Code_FriendId = 1;
		private const byte Code_Message = 2;

		public long PlayerId { get; private set; }
		public long FriendId { get; private set; }
		public string Message { get; private set; }

		public AddFriendParameter(long playerId, long friendId, string message)
		{
			PlayerId = playerId;
			FriendId = friendId;
			Message = message;
		}

		internal AddFriendParameter(Dictionary<byte, object> parameters)
		{
			// Any exception from a read is swallowed, so properties not yet assigned keep their
			// defaults (0, or null for Message).
			try
			{
				PlayerId = Utility.TryGetValue<long>(parameters, Code_PlayerId);
				FriendId = Utility.TryGetValue<long>(parameters, Code_FriendId);
				Message = Utility.TryGetValue<string>(parameters, Code_Message);
			}
			catch (System.Exception) { }
		}

		public Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_PlayerId] = PlayerId;
			packet[Code_FriendId] = FriendId;
			packet[Code_Message] = Message;

			return packet;
		}
	}
}
