/*
 * Asks for all target marker information and carries no parameters, so the request code from Code
 * is its only content. The dictionary constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///ターゲットマーカー全件要求
    ///プレイヤーのターゲットの情報を要求をする。
    ///</summary>
    public class TargetMarkerAllReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code returns byte.
                return (byte)RequestCode.TargetMarkerAll;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TargetMarkerAllReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public TargetMarkerAllReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
