/*
 * Asks to return the player to a field and carries no parameters, so the request code from Code is
 * its only content. The dictionary constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///フィールド復帰要求
    ///プレイヤーのフィールドに復帰を要求する
    ///</summary>
    public class ReEnterFieldReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // The RequestCode member narrowed to the byte Code returns.
                return (byte)RequestCode.ReEnterField;
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ReEnterFieldReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public ReEnterFieldReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
