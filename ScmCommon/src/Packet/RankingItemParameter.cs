/*
 * Carries one ranking entry (player, score, position and display details) as a byte-keyed
 * dictionary. The public GetPacket flattens all twelve properties under the Code_ keys, and the
 * internal dictionary constructor reads them back under the same keys and types. The timestamp is
 * the one value converted on the way: it travels as a long from DateTime.ToBinary and is restored
 * with DateTime.FromBinary.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    public class RankingItemParameter
    {
        /// <summary>
        /// Keys 0 to 11, one per property. The reader and the writer must agree on each code and on
        /// the type stored under it.
        /// </summary>
        private const byte Code_Id = 0;
        private const byte Code_RankingType = 1;
        private const byte Code_PlayerId = 2;
        private const byte Code_Score = 3;
        private const byte Code_Sequence = 4;
        private const byte Code_DateTime = 5;
        private const byte Code_Name = 6;
        private const byte Code_StarId = 7;
        private const byte Code_CharacterId = 8;
        private const byte Code_WinCount = 9;
        private const byte Code_LastLogoutSeconds = 10;
        private const byte Code_SkinId = 11;

        public long Id { get; private set; }
        public int RankingType { get; private set; }
        public long PlayerId { get; private set; }
        public int Score { get; private set; }
        public int Sequence { get; private set; }
        public DateTime DateTime { get; private set; }
        public string Name { get; private set; }
        public int StarId { get; private set; }
        public int CharacterId { get; private set; }
        public int WinCount { get; private set; }
        public long LastLogoutSeconds { get; private set; }
        public int SkinId { get; private set; }

        public RankingItemParameter(long id, int rankingType, long playerId, int score, int sequence, DateTime dateTime,
                                    string name, int starId, int characterId, int winCount, long lastLogoutSeconds, int skinId)
        {
            this.Id = id;
            this.RankingType = rankingType;
            this.PlayerId = playerId;
            this.Score = score;
            this.Sequence = sequence;
            this.DateTime = dateTime;
            this.Name = name;
            this.StarId = starId;
            this.CharacterId = characterId;
            this.WinCount = winCount;
            this.LastLogoutSeconds = lastLogoutSeconds;
            this.SkinId = skinId;
        }

        /// <summary>
        /// Reads follow code order. If a read throws, the catch leaves every later property at its
        /// default: a failure on Code_Name, for example, leaves Name null and StarId through SkinId
        /// at 0.
        /// </summary>
        internal RankingItemParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Id = Utility.TryGetValue<long>(parameters, Code_Id);
                RankingType = Utility.TryGetValue<int>(parameters, Code_RankingType);
                PlayerId = Utility.TryGetValue<long>(parameters, Code_PlayerId);
                Score = Utility.TryGetValue<int>(parameters, Code_Score);
                Sequence = Utility.TryGetValue<int>(parameters, Code_Sequence);
                // FromBinary reverses the ToBinary encoding used in GetPacket, restoring the ticks
                // and the DateTimeKind. A Local value comes back expressed in the receiving
                // machine's local time zone.
                DateTime = DateTime.FromBinary(Utility.TryGetValue<long>(parameters, Code_DateTime));
                Name = Utility.TryGetValue<string>(parameters, Code_Name);
                StarId = Utility.TryGetValue<int>(parameters, Code_StarId);
                CharacterId = Utility.TryGetValue<int>(parameters, Code_CharacterId);
                WinCount = Utility.TryGetValue<int>(parameters, Code_WinCount);
                LastLogoutSeconds = Utility.TryGetValue<long>(parameters, Code_LastLogoutSeconds);
                SkinId = Utility.TryGetValue<int>(parameters, Code_SkinId);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Unlike the other packet classes here, this GetPacket is public. Name is stored as given,
        /// so a null Name goes into the dictionary as a null value.
        /// </summary>
        public Dictionary<byte, object> GetPacket()
        {
            var packet = new Dictionary<byte, object>();
            packet[Code_Id] = Id;
            packet[Code_RankingType] = RankingType;
            packet[Code_PlayerId] = PlayerId;
            packet[Code_Score] = Score;
            packet[Code_Sequence] = Sequence;
            // Stored as a long so the receiver can rebuild it with DateTime.FromBinary.
            packet[Code_DateTime] = DateTime.ToBinary();
            packet[Code_Name] = Name;
            packet[Code_StarId] = StarId;
            packet[Code_CharacterId] = CharacterId;
            packet[Code_WinCount] = WinCount;
            packet[Code_LastLogoutSeconds] = LastLogoutSeconds;
            packet[Code_SkinId] = SkinId;
            return packet;
        }
    }
}
