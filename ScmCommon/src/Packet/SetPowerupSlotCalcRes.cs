/*
 * Carries the reply packet for a power-up slot calculation: a result flag, money, price, add-on
 * charge, and four bonus values for hit points, attack, defense and extra. Every property is
 * tagged with a parameter code and marked required. Unlike SetPowerupSlotRes, it has no character
 * dictionary and no StoreParam or GetParam, so it holds only these flat values.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class SetPowerupSlotCalcRes : PacketBase
    {

        public override byte Code
        {
            get { return (byte)PacketCode.ResponseCode.SetPowerupSlotCalc; }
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

        /// <summary>
        /// Each bonus value reuses the parameter code of its stat, so HitPoint, Attack, Defense and
        /// Extra here mean bonus amounts.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.HitPoint, IsOptional = false)]
        public int BonusHitPoint { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Attack, IsOptional = false)]
        public int BonusAttack { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Defense, IsOptional = false)]
        public int BonusDefense { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Extra, IsOptional = false)]
        public int BonusExtra { get; set; }

        public SetPowerupSlotCalcRes() {}

        public SetPowerupSlotCalcRes(Dictionary<byte, object> parameters) : base(parameters) {}
    }
}
