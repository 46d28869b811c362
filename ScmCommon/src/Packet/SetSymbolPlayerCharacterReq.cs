/*
 * Sets the symbol character by sending that character's long UUID under the required Id code.
 * SymbolPlayerCharacterUuid is set after the default constructor to build the request, and the
 * dictionary constructor forwards a received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///シンボルキャラクター・飾り情報設定要求
    ///シンボルキャラクター・飾りを設定する。
    ///</summary>
    public class SetSymbolPlayerCharacterReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte; this value identifies the symbol character
                // request.
                return (byte)RequestCode.SetSymbolPlayerCharacter;
            }
        }





        /// <summary>
        ///シンボルキャラクターID
        ///シンボルキャラクターのUUID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long SymbolPlayerCharacterUuid { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SetSymbolPlayerCharacterReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SetSymbolPlayerCharacterReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
