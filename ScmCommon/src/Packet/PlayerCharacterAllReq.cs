/*
 * Asks for every character the player owns and has no parameters of its own, so only the request
 * code from Code tells it apart. The dictionary constructor forwards a received map to PacketBase
 * unchanged.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///キャラクター全件要求
    ///所持キャラクターをすべて取得。
    ///</summary>
    public class PlayerCharacterAllReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to a byte because Code returns byte.
                return (byte)RequestCode.PlayerCharacterAll;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerCharacterAllReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerCharacterAllReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
