/*
 * Sends two player display states, a manual one and an automatic one, each required and each kept
 * as a raw byte for the wire. Both bytes are wrapped by PlayerDisplayState enum properties that
 * cast on every read and write, so the byte fields are the only storage.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///プレイヤー表示状態要求
    ///プレイヤーの表示状態を要求する。
    ///</summary>
    public class PlayerDisplayStateReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires.
                return (byte)RequestCode.PlayerDisplayState;
            }
        }





        /// <summary>
        ///手動表示設定
        ///プレイヤー表示状態を設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)118, IsOptional = false)]
        public byte _manualState { get; set; }

        /// <summary>
        /// _manualStateのEnum型をPriperty
        /// プレイヤー表示状態を設定する。
        /// </summary>
        public Scm.Common.GameParameter.PlayerDisplayState ManualState
        {
            // Any byte is cast to the enum as it is, even one matching no defined member.
            get { return (Scm.Common.GameParameter.PlayerDisplayState)_manualState;}
            // Setting ManualState overwrites _manualState directly.
            set { _manualState = (byte)value; }
        }

        /// <summary>
        ///状態遷移設定
        ///プレイヤー表示状態を設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _autoState { get; set; }

        /// <summary>
        /// _autoStateのEnum型をPriperty
        /// プレイヤー表示状態を設定する。
        /// </summary>
        public Scm.Common.GameParameter.PlayerDisplayState AutoState
        {
            // Same unchecked cast as ManualState, over the byte sent under the Type code.
            get { return (Scm.Common.GameParameter.PlayerDisplayState)_autoState;}
            // AutoState has no field of its own; it only writes _autoState.
            set { _autoState = (byte)value; }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerDisplayStateReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerDisplayStateReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
