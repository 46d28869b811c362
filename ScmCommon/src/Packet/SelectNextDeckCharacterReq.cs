/*
 * Asks to switch to another character in the deck. It sends the follow-up character's int index
 * under the Number code and the player's short in-field ID under the InFieldId code, both
 * required. Senders set both after the default constructor, and the dictionary constructor
 * forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///デッキキャラクター交代要求
    ///デッキキャラクターの交代を要求する。
    ///</summary>
    public class SelectNextDeckCharacterReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Returns the SelectCharacter request code, not one named after the class, so the
                // receiver sees this packet under that code.
                return (byte)RequestCode.SelectCharacter;
            }
        }





        /// <summary>
        ///デッキキャラクター後続キャラクターインデックス
        ///デッキキャラクター後続キャラクターIndex
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Index { get; set; }

        /// <summary>
        ///インフィールドID
        ///インフィールドID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SelectNextDeckCharacterReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SelectNextDeckCharacterReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
