/*
 * Carries the reply packet for synchro fusion: an outcome code, money, price, add-on charge and
 * the player character's data. The character data is a byte-keyed dictionary moved in and out
 * through StoreParam and GetParam. The outcome is tagged as a raw byte, and PowerupResult converts
 * it to and from the enum. The four synchro stat properties carry no parameter code.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class SynchroFusionRes : PacketBase
    {

        public override byte Code
        {
            get { return (byte)PacketCode.ResponseCode.SynchroFusion; }
        }

        /// <summary>
        /// Stored under the Result code as a byte; PowerupResult is its typed view of the same
        /// value.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public byte _powerupResult { get; set; }
        /// <summary>
        /// Casting to the enum does not check the byte, so an undefined value comes back as an
        /// unnamed enum value rather than an error.
        /// </summary>
        public GameParameter.PowerupResult PowerupResult{
            get { return (GameParameter.PowerupResult)_powerupResult; }
            set { _powerupResult = (byte)value; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int Price { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int AddOnCharge { get; set; }

        [Obsolete]
        public int SynchroHitPoint { get; set; }

        [Obsolete]
        public int SynchroAttack { get; set; }

        [Obsolete]
        public int SynchroExtra { get; set; }

        [Obsolete]
        public int SynchroDefense { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.PlayerCharacter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        public SynchroFusionRes() {}
        public SynchroFusionRes(Dictionary<byte, object> parameters) : base(parameters) {}
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam){
        	this.Parameter = playerCharacterParam.GetPacket();
        }
        
        public PlayerCharacterPacketParameter GetParam(){
        	return new PlayerCharacterPacketParameter(this.Parameter);
        }
    }
}
