/*
 * Requests transport to another player's location, naming that player by a short in-field ID under
 * the required InFieldId code. InFieldId is set after the default constructor, and the dictionary
 * constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///転送要求
    ///指定したプレイヤーの場所に転送要求を要求する。
    ///</summary>
    public class TransportReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte; this value marks the packet as a transport
                // request.
                return (byte)RequestCode.Transport;
            }
        }





        /// <summary>
        ///インフィールドID
        ///指定したプレイヤーのインフィールドID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TransportReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public TransportReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
