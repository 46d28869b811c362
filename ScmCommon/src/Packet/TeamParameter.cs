using System.Collections.Generic;

namespace Scm.Common.Packet
{
	/// <summary>
	/// The team half of TeamInfoEvent (the members travel beside it): the team ID and the
	/// membership version that TeamMemberRes and TeamMemberEvent also carry.
	/// </summary>
	public class TeamParameter
	{
		private const byte Code_TeamId = 0;
		private const byte Code_Version = 1;

		public long TeamId { get; private set; }
		public int Version { get; private set; }

		public TeamParameter()
		{
		}

		public TeamParameter(long teamId, int version)
		{
			TeamId = teamId;
			Version = version;
		}

		/// <summary>
		/// A throwing read keeps the fields already assigned and leaves the rest default.
		/// </summary>
		internal TeamParameter(Dictionary<byte, object> parameters)
		{
			try
			{
				TeamId = Utility.TryGetValue<long>(parameters, Code_TeamId);
				Version = Utility.TryGetValue<int>(parameters, Code_Version);
			}
			catch (System.Exception) { }
		}

		internal Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_TeamId] = TeamId;
			packet[Code_Version] = Version;

			return packet;
		}
	}
}
