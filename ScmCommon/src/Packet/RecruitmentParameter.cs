/*
 * Carries a recruitment message, a player's text tied to an in-field id and a team, as a
 * byte-keyed dictionary. GetPacket writes the four values under codes 0 to 3, and the internal
 * constructor reads them back under the same codes and types.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    public class RecruitmentParameter
    {
        private const byte Code_InFieldId = 0;
        private const byte Code_PlayerId = 1;
        private const byte Code_TeamId = 2;
        private const byte Code_Text = 3;

        public short InFieldId { get; private set; }
        public long PlayerId { get; private set; }
        public long TeamId { get; private set; }
        public string Text { get; private set; }

        public RecruitmentParameter(short inFieldId, long playerId, long teamId, string text)
        {
            this.InFieldId = inFieldId;
            this.PlayerId = playerId;
            this.TeamId = teamId;
            this.Text = text;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            var packet = new Dictionary<byte, object>();
            // InFieldId is stored as a short, which is the type the reading constructor requests.
            packet[Code_InFieldId] = InFieldId;
            packet[Code_PlayerId] = PlayerId;
            packet[Code_TeamId] = TeamId;
            packet[Code_Text] = Text;
            return packet;
        }

        /// <summary>
        /// If any read throws, the catch leaves the remaining properties at their defaults: 0 for
        /// the ids and null for Text.
        /// </summary>
        internal RecruitmentParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                InFieldId = Utility.TryGetValue<short>(parameters, Code_InFieldId);
                PlayerId = Utility.TryGetValue<long>(parameters, Code_PlayerId);
                TeamId = Utility.TryGetValue<long>(parameters, Code_TeamId);
                Text = Utility.TryGetValue<string>(parameters, Code_Text);
            }
            catch (Exception e)
            {
            }
        }
    }
}
