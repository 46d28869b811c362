/*
 * Uses one of the player's items, chosen by an int index sent under the literal parameter code 11
 * rather than by an item ID. Index is set after the default constructor, and the dictionary
 * constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///アイテム使用要求
    ///所持アイテムを使用する。
    ///</summary>
    public class UsePlayerItemReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires; this value identifies the item use request.
                return (byte)RequestCode.UsePlayerItem;
            }
        }





        /// <summary>
        ///アイテムマスタID候補No
        ///アイテムマスタIDが指定アレイ型の配置場所
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)11, IsOptional = false)]
        public int Index { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UsePlayerItemReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public UsePlayerItemReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
