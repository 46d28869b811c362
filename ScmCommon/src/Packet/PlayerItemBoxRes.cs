/*
 * Response packet reporting a player's item box size as two required integers, Capacity and Count,
 * each tied to a byte parameter code by its attribute. The constructor with a dictionary passes
 * received parameters to PacketBase.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
    public class PlayerItemBoxRes : PacketBase
    {
        public override byte Code => (byte)ResponseCode.PlayerItemBox;

        private int capacity;
        [PacketParameter(Code = (byte)ParameterCode.Capacity, IsOptional = false)]
        public int Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }
        private int count;
        /// <summary>
        /// The raw code 126 is used here instead of a ParameterCode member.
        /// </summary>
        [PacketParameter(Code = 126, IsOptional = false)]
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public PlayerItemBoxRes() { }

        public PlayerItemBoxRes(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
