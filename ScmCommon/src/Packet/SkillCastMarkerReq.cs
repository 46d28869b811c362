/*
 * Reports a skill circle the player placed: its int ID, a three-element position and one rotation
 * value. Position and rotation are stored as shorts for the wire and exposed as floats through
 * properties that call Utility on every access. The default constructor allocates the position
 * array so that the Position setter has somewhere to write.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///SkillCastMarker要求
    ///プレイヤーが配置したスキル陣を通知する
    ///</summary>
    public class SkillCastMarkerReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                return (byte)RequestCode.SkillCastMarker;
            }
        }





        /// <summary>
        ///スキル陣ID
        ///スキル陣ID
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int SkillCastMarkerId { get; set; }

        /// <summary>
        ///Position
        ///位置
        ///通信上では低精度化した座標を使用する。
        ///相対座標では、小数点3位で四捨五入して、小数点2位までの有効値を送信する。
        ///-327.66f～327.67fの範囲で、Clampする
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _position { get; set; }

        /// <summary>
        /// Reused as the getter's return buffer, three floats long to match _position.
        /// </summary>
        private float[] floatPosition = new float[3];
        /// <summary>
        /// _がつくCoordinateAxis型をPriperty
        /// 震度100倍、Clamp済みのshortを復元してpublic floatで公開する
        /// 通信上では低精度化した座標を使用する。相対座標では、小数点3位で四捨五入して、-327.66f～327.67fの範囲にClampした、小数点2位までの有効値を送信する。
        /// </summary>
        public float[] Position
        {
            get
            {
                // Converts into the cached floatPosition array rather than a new one, so every get
                // returns the same instance, and a caller that keeps it will see it refilled by
                // the next get.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set
            {
                // Writes into the existing _position array instead of replacing it, so _position
                // must already be an array when Position is set.
                Utility.SetFloatToRoundShort(_position,value);
            }
        }

        /// <summary>
        ///Rotation
        ///角度
        ///クォータニオンを使い、CoordinateRotationで通信できるよう、クォータニオンを軸と角度の配列に変換し、
        ///角度を-327.67f～327.66f、震度100倍、Clamp済みのshortにして送信する。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Direction, IsOptional = false)]
        public short _rotation { get; set; }

        /// <summary>
        /// _がつくshortプロパティをfloatに復元して_を除いたプロパティで公開する
        /// クォータニオンを使い、CoordinateRotationで通信できるよう、クォータニオンを軸と角度の配列に変換し、角度を-327.67f～327.66f、震度100倍、Clamp済みのshortにして送信する
        /// </summary>
        public float Rotation
        {
            get
            {
                // Converted from the stored short on each read; no float is cached for rotation.
                return Utility.ToDeployFloat(_rotation);
            }
            set
            {
                // Only the short is kept, so reading Rotation back gives the converted value, not
                // necessarily the float that was set.
                _rotation = Utility.ToRoundShort(value);
            }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SkillCastMarkerReq()
        : base()
        {
            // Only this constructor allocates _position; the dictionary constructor leaves it to
            // PacketBase.
            _position = new short[3];
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public SkillCastMarkerReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
