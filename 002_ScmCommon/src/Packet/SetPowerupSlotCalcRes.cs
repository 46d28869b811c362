using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Scm.Common.Packet
{
    /// <summary>
    /// Cost preview for a slot upgrade. It carries no character data, only price and bonus figures.
    /// </summary>
    public class SetPowerupSlotCalcRes : PacketBase
    {

        public override byte Code
        {
            get { return (byte)PacketCode.ResponseCode.SetPowerupSlotCalc; }
        }

        [PacketParameter(Code = 126, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = 131, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = 188, IsOptional = false)]
        public int Price { get; set; }

        [PacketParameter(Code = 12, IsOptional = false)]
        public int AddOnCharge { get; set; }

        /// <summary>
        /// Bonuses go out under keys 120 and 189 to 191. Keep these codes matched with the reader.
        /// </summary>
        [PacketParameter(Code = 120, IsOptional = false)]
        public int BonusHitPoint { get; set; }

        [PacketParameter(Code = 189, IsOptional = false)]
        public int BonusAttack { get; set; }

        [PacketParameter(Code = 190, IsOptional = false)]
        public int BonusDefense { get; set; }

        [PacketParameter(Code = 191, IsOptional = false)]
        public int BonusExtra { get; set; }

        public SetPowerupSlotCalcRes() {}

        public SetPowerupSlotCalcRes(Dictionary<byte, object> parameters) : base(parameters) {}
    }
}
