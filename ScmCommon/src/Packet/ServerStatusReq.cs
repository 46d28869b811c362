/*
 * Asks for the server's status and carries no parameters, so the request code from Code is all it
 * sends. The dictionary constructor only forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///サーバーステータス情報取得要求
    ///サーバーの状態を取得
    ///</summary>
    public class ServerStatusReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member narrowed to the byte Code returns.
                return (byte)RequestCode.ServerStatus;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ServerStatusReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public ServerStatusReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
