/*
 * Carries the reply packet for setting a power-up slot: a result flag, money, price, add-on charge
 * and the player character's data as a byte-keyed dictionary. StoreParam fills that dictionary
 * from a PlayerCharacterPacketParameter, and GetParam wraps it again. The four bonus properties
 * carry no parameter code here, while SetPowerupSlotCalcRes tags the same bonus names.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class SetPowerupSlotRes : PacketBase
    {

        public override byte Code
        {
            get { return (byte)PacketCode.ResponseCode.SetPowerupSlot; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int Price { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int AddOnCharge { get; set; }

        /// <summary>
        /// These bonus properties have no PacketParameter tag, unlike the tagged members around
        /// them, so they have no parameter code in this packet.
        /// </summary>
        [Obsolete]
        public int BonusHitPoint { get; set; }

        [Obsolete]
        public int BonusAttack { get; set; }

        [Obsolete]
        public int BonusDefense { get; set; }

        [Obsolete]
        public int BonusExtra { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.PlayerCharacter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        public SetPowerupSlotRes() {}

        public SetPowerupSlotRes(Dictionary<byte, object> parameters) : base(parameters) {}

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
