/*
 * Asks for the player's character box information and carries no parameters, so the request code
 * from Code is its whole content. The dictionary constructor only forwards the received map to
 * PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///キャラクターボックス情報取得
    ///所会キャラクターボックスの情報を取得する。
    ///</summary>
    public class PlayerCharacterBoxReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member narrowed to the byte Code must return.
                return (byte)RequestCode.PlayerCharacterBox;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerCharacterBoxReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerCharacterBoxReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
