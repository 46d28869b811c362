/*
 * Asks to power up one base character by consuming others: the base character's UUID goes under
 * the Id code, and the consumed characters' UUIDs go as a long array under the literal code 18,
 * both required. Senders fill both properties after the default constructor, and a received map
 * goes to PacketBase through the dictionary constructor.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///強化要求
    ///基準キャラクタに対して、強化を要求する。
    ///</summary>
    public class PowerupReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Narrowed to byte as Code requires.
                return (byte)RequestCode.Powerup;
            }
        }





        /// <summary>
        ///基礎キャラクタID
        ///強化対象キャラクターのUUID
        ///サーバーで取得したプレイヤーキャラクタのUUIDを設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long BasePlayerCharacterUuid { get; set; }

        /// <summary>
        ///餌キャラクタID群
        ///餌のキャラクタのUUID
        ///サーバーで取得したプレイヤーキャラクタのUUIDを設定する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)18, IsOptional = false)]
        public long[] BaitPlayerCahracterUuids { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PowerupReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public PowerupReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
