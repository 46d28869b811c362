/*
 * Requests that one player be retained, naming the player by a long ID under the required Id code.
 * Senders set PlayerId after the default constructor, and a received map reaches PacketBase
 * through the dictionary constructor.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///退避要求
    ///フィールドからの退避要求を要求する。
    ///</summary>
    public class RetainPlayerReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires; this code marks the packet as a single retain
                // request.
                return (byte)RequestCode.RetainPlayer;
            }
        }





        /// <summary>
        ///プレイヤID
        ///サーバーで取得したプレイヤのIDを設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RetainPlayerReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public RetainPlayerReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
