using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    ///ログアウト要求
    ///ログアウトを要求する。
    //*ログアウト時リクエスト要求になります
    ///</summary>
    public class LogoutReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Code 9 identifies this packet on the wire; it must stay unique among request
                // codes and match the server's handler, or logout requests are routed elsewhere.
                // The packet carries no parameters.
                return (byte)RequestCode.Logout;
            }
        }
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LogoutReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public LogoutReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
