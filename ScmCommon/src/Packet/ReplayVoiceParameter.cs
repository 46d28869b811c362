/*
 * Holds one voice entry for a character, with its description, voice id and locked flag, and
 * converts it to and from a byte-keyed dictionary. GetPacket and the internal dictionary
 * constructor use the same five codes, so values round-trip as long as their types match.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    public class ReplayVoiceParameter
    {
        /// <summary>
        /// These are declared as int rather than byte, yet they still work as byte keys because
        /// constant values 0 to 4 convert implicitly to byte. A constant above 255 would no longer
        /// compile as a key.
        /// </summary>
        private const int Code_Id = 0;
        private const int Code_CharacterId = 1;
        private const int Code_Desc = 2;
        private const int Code_CharacterVoiceId = 3;
        private const int Code_Locked = 4;

        public int Id { get; private set; }
        public int CharacterId { get; private set; }
        public string Desc { get; private set; }
        public int CharacterVoiceId { get; private set; }
        public bool Locked { get; private set; }

        public ReplayVoiceParameter(int id, int characterId, string desc, int characterVoiceId, bool locked)
        {
            this.Id = id;
            this.CharacterId = characterId;
            this.Desc = desc;
            this.CharacterVoiceId = characterVoiceId;
            this.Locked = locked;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            var packet = new Dictionary<byte, object>();
            packet[Code_Id] = Id;
            packet[Code_CharacterId] = CharacterId;
            packet[Code_Desc] = Desc;
            packet[Code_CharacterVoiceId] = CharacterVoiceId;
            packet[Code_Locked] = Locked;
            return packet;
        }

        /// <summary>
        /// A failed read is caught, so that property and every later one keep their defaults; for
        /// example, Locked stays false.
        /// </summary>
        internal ReplayVoiceParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Id = Utility.TryGetValue<int>(parameters, Code_Id);
                CharacterId = Utility.TryGetValue<int>(parameters, Code_CharacterId);
                Desc = Utility.TryGetValue<string>(parameters, Code_Desc);
                CharacterVoiceId = Utility.TryGetValue<int>(parameters, Code_CharacterVoiceId);
                Locked = Utility.TryGetValue<bool>(parameters, Code_Locked);
            }
            catch (Exception e)
            {
            }
        }
    }
}
