/*
 * Request packet that asks for the entrant list. It is identified by the EntrantAll request code
 * and has an optional entrant type parameter.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet {
    /// <summary>エントラント一覧リクエスト</summary>
    public class EntrantAllReq : PacketBase {
        /// <summary>プロトコルコード</summary>
        public override byte Code {
            get {
                // The packet's protocol code is always the EntrantAll request code, cast to a
                // byte.
                return (byte)RequestCode.EntrantAll;
            }
        }

        /// <summary>エントラントタイプ</summary>
        private byte? entrantType;
        /// <summary>エントラントタイプ取得</summary>
        [PacketParameter(Code = (byte)ParameterCode.EntrantType, IsOptional = true)]
        public byte? EntrantType {
            get {
                return this.entrantType;
            }
            // Null means no entrant type is given; the parameter attribute marks it optional, and
            // the parameterless constructor leaves it null.
            set {
                this.entrantType = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EntrantAllReq() : base() {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public EntrantAllReq(Dictionary<byte, object> parameters)
            : base(parameters) {
        }
    }
}
