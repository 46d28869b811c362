/*
 * Carries a request to delete one player character, named by its long UUID under the required Id
 * parameter code. The default constructor builds an outgoing packet, and the dictionary
 * constructor hands a received parameter map to PacketBase with no work of its own.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///キャラクター削除要求
    ///キャラクターを削除する。
    ///</summary>
    public class DeletePlayerCharacterReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is a byte; this value is what marks the packet as a
                // delete-character request.
                return (byte)RequestCode.DeletePlayerCharacter;
            }
        }





        /// <summary>
        ///キャラクターID
        ///キャラクターのUUID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerCharacterUuid { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeletePlayerCharacterReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public DeletePlayerCharacterReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
