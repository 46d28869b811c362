/*
 * Requests the status of one player, chosen by the short in-field ID sent under the required
 * InFieldId code. Build it with the default constructor and set InFieldId; a received map goes
 * through the dictionary constructor to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///プレイヤーステータス要求
    ///プレイヤーのステータスを要求する。
    ///</summary>
    public class PlayerStatusReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte; it marks the packet as a player status
                // request.
                return (byte)RequestCode.PlayerStatus;
            }
        }





        /// <summary>
        ///インフィールドID
        ///プレイヤーのインフィールドID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PlayerStatusReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PlayerStatusReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
