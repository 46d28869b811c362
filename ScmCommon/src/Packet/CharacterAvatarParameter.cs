using System.Collections.Generic;

namespace Scm.Common.Packet
{
	/// <summary>
	/// One avatar of a character in GetCharacterAvatarAllRes: its avatar master ID, the
	/// character it belongs to and whether the player has it still locked.
	/// </summary>
	public class CharacterAvatarParameter
	{
		private const byte Code_Id = 0;
		private const byte Code_CharacterId = 1;
		private const byte Code_Locked = 2;

		public int Id { get; private set; }
		public int CharacterId { get; private set; }
		public bool Locked { get; private set; }

		public CharacterAvatarParameter(int id, int characterId, bool locked)
		{
			Id = id;
			CharacterId = characterId;
			Locked = locked;
		}

		/// <summary>
		/// A throwing read keeps the fields already assigned and leaves the rest default.
		/// </summary>
		internal CharacterAvatarParameter(Dictionary<byte, object> parameters)
		{
			try
			{
				Id = Utility.TryGetValue<int>(parameters, Code_Id);
				CharacterId = Utility.TryGetValue<int>(parameters, Code_CharacterId);
				Locked = Utility.TryGetValue<bool>(parameters, Code_Locked);
			}
			catch (System.Exception) { }
		}

		internal Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_Id] = Id;
			packet[Code_CharacterId] = CharacterId;
			packet[Code_Locked] = Locked;

			return packet;
		}
	}
}
