/*
 * Clears the New flag on all decorations at once and carries no parameters, so the request code
 * from Code is its whole content. The dictionary constructor forwards a received map to
 * PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///Newフラグ解除全件要求
    ///飾りのNewフラグを全件解除する。
    ///</summary>
    public class SetPlayerItemNewFlagAllReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte because Code returns byte.
                return (byte)RequestCode.SetPlayerItemNewFlagAll;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SetPlayerItemNewFlagAllReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SetPlayerItemNewFlagAllReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
