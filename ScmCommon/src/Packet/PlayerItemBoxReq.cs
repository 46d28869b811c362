/*
 * Asks for the player's item box information with no parameters, so the request code is all it
 * sends. The dictionary constructor only forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///アイテムボックス情報取得
    ///所持アイテムボックス情報を取得する。
    ///</summary>
    public class PlayerItemBoxReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member narrowed to the byte Code returns.
                return (byte)RequestCode.PlayerItemBox;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerItemBoxReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerItemBoxReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
