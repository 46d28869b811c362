/*
 * Defines the player-character box response packet, whose code is
 * ResponseCode.PlayerCharacterStorage. It carries two required integers: the box's slot capacity
 * and the number of characters it currently holds. Each is bound to a byte parameter code through
 * PacketParameter.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    /// プレイヤーキャラクターBOXレスポンス
    /// </summary>
    public class PlayerCharacterBoxRes : PacketBase
    {
        /// <summary>
        /// The code comes from the PlayerCharacterStorage member, so both ends of the exchange must
        /// use this value to pair the packet.
        /// </summary>
        public override byte Code
        {
            get
            {
                return (byte)ResponseCode.PlayerCharacterStorage;
            }
        }

        /// <summary>
        /// キャラクター枠
        /// </summary>
        private int capacity;
        [PacketParameter(Code = (byte)ParameterCode.Capacity, IsOptional = false)]
        public int Capacity
        {
            get
            {
                return capacity;
            }
            set
            {
                capacity = value;
            }
        }

        /// <summary>
        /// 現在個数
        /// </summary>
        private int count;
        /// <summary>
        /// Unlike Capacity, this parameter code is the literal 126 rather than a ParameterCode
        /// member, so changes to ParameterCode never move it.
        /// </summary>
        [PacketParameter(Code = 126, IsOptional = false)]
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public PlayerCharacterBoxRes()
        {
        }

        /// <summary>
        /// Passes the received byte-keyed parameters to the PacketBase constructor.
        /// </summary>
        public PlayerCharacterBoxRes(Dictionary<byte, object> parameters) : base(parameters)
        {
        }
    }
}
