using System.Collections.Generic;

namespace Scm.Common.Packet
{
	/// <summary>
	/// One player in FriendRes's friend or blacklist and in SearchPlayerRes: the player ID
	/// that FriendReq takes as its target and the player name that SearchPlayerReq searches by.
	/// </summary>
	public class FriendParameter : IParameterBase
	{
		private const byte Code_PlayerId = 0;
		private const byte Code_Name = 1;

		public long PlayerId { get; private set; }
		public string Name { get; private set; }

		public FriendParameter(long playerId, string name)
		{
			PlayerId = playerId;
			Name = name;
		}

		/// <summary>
		/// A throwing read keeps the fields already assigned and leaves the rest default.
		/// </summary>
		internal FriendParameter(Dictionary<byte, object> parameters)
		{
			try
			{
				PlayerId = Utility.TryGetValue<long>(parameters, Code_PlayerId);
				Name = Utility.TryGetValue<string>(parameters, Code_Name);
			}
			catch (System.Exception) { }
		}

		public Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_PlayerId] = PlayerId;
			packet[Code_Name] = Name;

			return packet;
		}
	}
}
