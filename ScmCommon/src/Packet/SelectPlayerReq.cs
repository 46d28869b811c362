/*
 * Asks the server to select a player and enter the field, naming the player by a long ID under the
 * required Id code. PlayerId is set after the default constructor, and a received map goes to
 * PacketBase through the dictionary constructor.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///プレイヤー取得要求
    ///サーバーでプレイヤーを取得し、フィールドに入場する。
    ///</summary>
    public class SelectPlayerReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires; this code marks the player selection request.
                return (byte)RequestCode.SelectPlayer;
            }
        }





        /// <summary>
        ///プレイヤーID
        ///サーバーで取得したプレイヤーのIDを設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SelectPlayerReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SelectPlayerReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
