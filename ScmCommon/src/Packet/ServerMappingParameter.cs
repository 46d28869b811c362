/*
 * Describes one server entry (id, name, address, entrant counts and an enterable flag) and packs
 * it into, or reads it from, a byte-keyed dictionary. GetPacket and the internal constructor share
 * the same six codes and value types.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
    public class ServerMappingParameter
    {
        private const byte Code_Id = 0;
        private const byte Code_Name = 1;
        private const byte Code_Address = 2;
        private const byte Code_MaxEntrantNum = 3;
        private const byte Code_CurrentEntrantNum = 4;
        private const byte Code_IsEnterable = 5;

        public int Id { get; private set; }
        public string  Name { get; private set; }
        public string Address { get; private set; }
        public int MaxEntrantNum { get; private set; }
        public int CurrentEntrantNum { get; private set; }
        /// <summary>
        /// This is the only property here with a public setter, so callers can change whether the
        /// server is enterable after construction and before GetPacket is called.
        /// </summary>
        public bool IsEnterable { get; set; }

        public ServerMappingParameter(int id, string name, string address, int maxEntrantNum, int currentEntrantNum, bool isEnterable)
        {
            this.Id = id;
            this.Name = name;
            this.Address = address;
            this.MaxEntrantNum = maxEntrantNum;
            this.CurrentEntrantNum = currentEntrantNum;
            this.IsEnterable = isEnterable;
        }

        /// <summary>
        /// Captures the current values, including any IsEnterable change made after construction.
        /// </summary>
        internal Dictionary<byte, object> GetPacket()
        {
            var packet = new Dictionary<byte, object>();
            packet[Code_Id] = Id;
            packet[Code_Name] = Name;
            packet[Code_Address] = Address;
            packet[Code_MaxEntrantNum] = MaxEntrantNum;
            packet[Code_CurrentEntrantNum] = CurrentEntrantNum;
            packet[Code_IsEnterable] = IsEnterable;
            return packet;
        }

        /// <summary>
        /// Reads follow code order. A throw during any read is caught, and the remaining properties
        /// keep their defaults; if the Code_Address read fails, for example, Address stays null and
        /// both counts stay 0.
        /// </summary>
        internal ServerMappingParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                Id = Utility.TryGetValue<int>(parameters, Code_Id);
                Name = Utility.TryGetValue<string>(parameters, Code_Name);
                Address = Utility.TryGetValue<string>(parameters, Code_Address);
                MaxEntrantNum = Utility.TryGetValue<int>(parameters, Code_MaxEntrantNum);
                CurrentEntrantNum = Utility.TryGetValue<int>(parameters, Code_CurrentEntrantNum);
                IsEnterable = Utility.TryGetValue<bool>(parameters, Code_IsEnterable);
            }
            catch (Exception e)
            {
            }
        }
    }
}
