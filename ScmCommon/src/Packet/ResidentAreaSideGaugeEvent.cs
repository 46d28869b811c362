/*
 * Holds one event that reports, for a single field, the red and blue sides' remaining and total
 * respawn counts and how many on each side can still be revived with items. Each value is a 32-bit
 * property tagged with its own parameter code and marked as not optional.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
    /// <summary>ホームテリトリエリアの情報変更イベント(死者蘇生情報)</summary>
    public class ResidentAreaSideGaugeEvent : PacketBase
    {
        /// <summary>
        /// Identifies this packet by the ResidentAreaSideGauge event code, narrowed to a byte.
        /// </summary>
        public override Byte Code { get { return (byte)EventCode.ResidentAreaSideGauge; } }

        /// <summary>PvPフィールドID</summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public Int32 InFieldId { get; set; }
        /// <summary>残りリスポーン可能回数(赤軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.RedRemain, IsOptional = false)]
        public Int32 RedRemain { get; set; }
        /// <summary>総リスポーン可能回数(赤軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.RedTotal, IsOptional = false)]
        public Int32 RedTotal { get; set; }
        /// <summary>残りリスポーン可能回数(青軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.BlueRemain, IsOptional = false)]
        public Int32 BlueRemain { get; set; }
        /// <summary>総リスポーン可能回数(青軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.BlueTotal, IsOptional = false)]
        public Int32 BlueTotal { get; set; }
        /// <summary>残りアイテムで蘇生人数(赤軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.RedStandBy, IsOptional = false)]
        public Int32 RedStandBy { get; set; }
        /// <summary>残りアイテムで蘇生人数(青軍エリア)</summary>
        [PacketParameter(Code = (byte)ParameterCode.BlueStandBy, IsOptional = false)]
        public Int32 BlueStandBy { get; set; }

        /// <summary>
        /// Creates an empty event whose properties are then set one by one.
        /// </summary>
        public ResidentAreaSideGaugeEvent() : base() { }
        /// <summary>
        /// Hands a byte-keyed parameter dictionary to PacketBase unchanged.
        /// </summary>
        public ResidentAreaSideGaugeEvent(Dictionary<Byte, Object> parameters) : base(parameters) { }
    }
}
