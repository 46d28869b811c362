/*
 * Carries the reply packet for evolution: a result flag, money, price and add-on charge integers,
 * and the player character's data, each tagged with a parameter code and marked required. The
 * character data is held as a byte-keyed dictionary. StoreParam fills that dictionary from a
 * PlayerCharacterPacketParameter, and GetParam wraps it back into one.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class EvolutionRes : PacketBase
    {

        public override byte Code
        {
            get { return (byte)PacketCode.ResponseCode.Evolution; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int Price { get; set; }

        /// <summary>
        /// AddOnCharge is keyed under the Number parameter code rather than a code of its own name.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int AddOnCharge { get; set; }

        [PacketParameter(Code = 15, IsOptional = false)]
        public int SynchroBonus { get; set; }

        /// <summary>
        /// Rank has no PacketParameter tag, so it has no parameter code in this packet.
        /// </summary>
        [Obsolete]
        public int Rank { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.PlayerCharacter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        public EvolutionRes() {}

        public EvolutionRes(Dictionary<byte, object> parameters) : base(parameters) {}
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam){
        	this.Parameter = playerCharacterParam.GetPacket();
        }
        
        /// <summary>
        /// Each call builds a new PlayerCharacterPacketParameter from whatever dictionary Parameter
        /// currently holds.
        /// </summary>
        public PlayerCharacterPacketParameter GetParam(){
        	return new PlayerCharacterPacketParameter(this.Parameter);
        }
    }
}
