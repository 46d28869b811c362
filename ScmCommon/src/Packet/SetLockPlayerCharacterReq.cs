/*
 * Locks or unlocks one player character: the character's long UUID goes under the Id code and the
 * lock flag under the Boolean code, both required. With the default constructor LockFlag starts as
 * false, so a sender that never sets it asks for an unlock. The dictionary constructor forwards a
 * received map to PacketBase.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///キャラクターロック設定要求
    ///キャラクターのロック設定を要求する。
    ///</summary>
    public class SetLockPlayerCharacterReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code returns byte.
                return (byte)RequestCode.SetLockPlayerCharacter;
            }
        }





        /// <summary>
        ///対象キャラクタID
        ///ロック対象のキャラクタのUUID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerCharacterUuid { get; set; }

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
        public SetLockPlayerCharacterReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SetLockPlayerCharacterReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
