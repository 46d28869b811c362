/*
 * Carries one quest's progress record as a dictionary keyed by small byte codes. GetPacket writes
 * each property under its code, and the dictionary constructor reads them back under the same
 * codes. The two must agree on each code and its value type for a value to survive the trip.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    public class QuestParameter
    {
        /// <summary>
        /// Key codes for the packet dictionary. Each value must stay unique within this class,
        /// because a duplicate would make one property overwrite another in GetPacket.
        /// </summary>
        private const byte Code_Id = 0;
        private const byte Code_QuestCategory = 1;
        private const byte Code_QuestId = 2;
        private const byte Code_Total = 3;
        private const byte Code_Progress = 4;
        private const byte Code_Status = 5;

        public int Id { get; private set; }
        public QuestCategory Category { get; private set; }
        public int QuestId { get; private set; }
        public int Total { get; private set; }
        public int Progress { get; private set; }
        public QuestStatus QuestStatus { get; private set; }

        public QuestParameter(int id, QuestCategory category, int questId, int total, int progress, QuestStatus questStatus)
        {
            this.Id = id;
            this.Category = category;
            this.QuestId = questId;
            this.Total = total;
            this.Progress = progress;
            this.QuestStatus = questStatus;
        }

        /// <summary>
        /// Builds a new dictionary on each call. Category and QuestStatus are stored as their enum
        /// values.
        /// </summary>
        internal Dictionary<byte, object> GetPacket()
        {
            var packet = new Dictionary<byte, object>();
            packet[Code_Id] = Id;
            packet[Code_QuestCategory] = Category;
            packet[Code_QuestId] = QuestId;
            packet[Code_Total] = Total;
            packet[Code_Progress] = Progress;
            packet[Code_Status] = QuestStatus;
            return packet;
        }

        /// <summary>
        /// Rebuilds the object from a received dictionary. If any read throws, the catch ends the
        /// constructor, so properties not yet read keep their defaults (0, or the enum's zero
        /// value).
        /// </summary>
        internal QuestParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Id = Utility.TryGetValue<int>(parameters, Code_Id);
                // Category is requested as a byte and then cast to the enum type; QuestStatus is
                // handled the same way below.
                Category = (QuestCategory)Utility.TryGetValue<byte>(parameters, Code_QuestCategory);
                QuestId = Utility.TryGetValue<int>(parameters, Code_QuestId);
                Total = Utility.TryGetValue<int>(parameters, Code_Total);
                Progress = Utility.TryGetValue<int>(parameters, Code_Progress);
                QuestStatus = (QuestStatus)Utility.TryGetValue<byte>(parameters, Code_Status);
            }
            catch (Exception e)
            {
            }
        }
    }
}
