/*
 * Carries a GM command as one required string under the literal parameter code 10. Senders set
 * Command after the default constructor, and a received parameter map goes through the dictionary
 * constructor to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///GMコマンド要求
    ///GMコマンドを要求する
    ///</summary>
    public class GmCommandReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member is narrowed to the byte that Code must return.
                return (byte)RequestCode.GmCommand;
            }
        }





        /// <summary>
        ///コマンド
        ///GMコマンド
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)10, IsOptional = false)]
        public string Command { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GmCommandReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public GmCommandReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
