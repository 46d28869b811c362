/*
 * Sends the retain-all request with no parameters of its own, so only the request code from Code
 * tells it apart. The dictionary constructor forwards a received map to PacketBase without other
 * work.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///退避全件要求
    ///フィールド溢れよる退避要求を要求する。
    ///</summary>
    public class RetainPlayerAllReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code returns byte.
                return (byte)RequestCode.RetainPlayerAll;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RetainPlayerAllReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public RetainPlayerAllReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
