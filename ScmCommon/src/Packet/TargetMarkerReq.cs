/*
 * Sends a target marker action aimed at one player: the target's short in-field ID goes under the
 * InFieldId code and the action type under the Type code, both required. The action type is kept
 * as a raw byte for the wire and exposed as a TargetMarkerActionType enum that casts on each
 * access.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///ターゲットマーカー要求
    ///プレイヤーのターゲットを要求する。
    ///</summary>
    public class TargetMarkerReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires.
                return (byte)RequestCode.TargetMarker;
            }
        }





        /// <summary>
        ///対象インフィールドID
        ///指定したプレイヤーのインフィールドID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        ///ターゲットマーカー動作種別
        ///ターゲットマーカー動作種別
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _targetMarkerActionType { get; set; }

        /// <summary>
        /// _targetMarkerActionTypeのEnum型をPriperty
        /// ターゲットマーカー動作種別を設定する。
        /// </summary>
        public Scm.Common.GameParameter.TargetMarkerActionType TargetMarkerActionType
        {
            // Any byte is cast to the enum as it is, even one with no defined member.
            get { return (Scm.Common.GameParameter.TargetMarkerActionType)_targetMarkerActionType;}
            // The enum property has no field; it only overwrites _targetMarkerActionType.
            set { _targetMarkerActionType = (byte)value; }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TargetMarkerReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public TargetMarkerReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
