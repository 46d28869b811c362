/*
 * Selects a character deck by sending its int deck ID under the required Id code. Setting DeckId
 * after the default constructor builds the outgoing request, and the dictionary constructor
 * forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///デッキキャラクター選択要求
    ///デッキキャラクターの選択を要求する。
    ///</summary>
    public class SelectCharacterDeckReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte; this value identifies the deck selection
                // request.
                return (byte)RequestCode.SelectCharacterDeck;
            }
        }





        /// <summary>
        ///デッキID
        ///１から始まるデッキIDを設定する
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int DeckId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SelectCharacterDeckReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SelectCharacterDeckReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
