using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///アイテムロック設定要求
    ///アイテムのロック設定を要求する。
    ///</summary>
    public class SetLockPlayerItemReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Code 108 keys the item lock request. Unlike the character lock, the target is an
                // int item master ID under parameter 11, not a long UUID; the lock flag reuses
                // parameter 13.
                return (byte)RequestCode.SetLockPlayerItem;
            }
        }





        /// <summary>
        ///対象アイテムマスタID
        ///ロック対象のアイテムマスタID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int ItemMasterId { get; set; }

        /// <summary>
        ///ロック設定
        ///true ： ロック設定する
        ///false： ロック解除する
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Boolean, IsOptional = false)]
        public bool LockFlag { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SetLockPlayerItemReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SetLockPlayerItemReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
