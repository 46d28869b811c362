/*
 * Asks for side gauge information and has no parameters, so only the request code from Code is
 * sent. The dictionary constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///サイドゲージ情報取得要求
    ///サイドゲ－ジ情報を取得する。
    ///</summary>
    public class SideGaugeReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member narrowed to the byte Code returns.
                return (byte)RequestCode.SideGauge;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SideGaugeReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SideGaugeReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
