/*
 * Asks for all of the player's materials at once and carries no parameters of its own. The request
 * code from Code identifies it, and the dictionary constructor forwards a received map to
 * PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///素材一覧全件要求
    ///所持素材を全件取得する。
    ///</summary>
    public class PlayerItemAllReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code returns byte.
                return (byte)RequestCode.PlayerItemAll;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerItemAllReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerItemAllReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
