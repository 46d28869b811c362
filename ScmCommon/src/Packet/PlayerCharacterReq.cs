/*
 * Requests the details of one player character, named by the long UUID sent under the required Id
 * parameter code. The default constructor is for building an outgoing request, and the dictionary
 * constructor passes a received map to PacketBase without further work.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///キャラクター情報要求
    ///キャラクター情報要求を要求する。
    ///</summary>
    public class PlayerCharacterReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte; this code is what marks the packet as a
                // single-character request.
                return (byte)RequestCode.PlayerCharacter;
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
        public PlayerCharacterReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerCharacterReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
