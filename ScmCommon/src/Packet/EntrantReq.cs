/*
 * Defines the entrant request packet, which carries one required field ID under the InFieldId
 * parameter code and hands incoming parameters to PacketBase.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet {
    /// <summary>エントラントリクエスト</summary>
    public class EntrantReq : PacketBase {

        /// <summary>プロトコルコード</summary>
        public override byte Code {
            get {
                // The receiver tells requests apart by this code, so it must stay different from
                // every other packet's code.
                return (byte)RequestCode.Entrant;
            }
        }

        /// <summary>フィールドID</summary>
        private short inFieldId;
        /// <summary>フィールドID取得</summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId {
            get {
                return this.inFieldId;
            }
            set {
                // Stored as given with no range check, so zero or negative IDs pass through
                // unchanged.
                this.inFieldId = value;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EntrantReq() : base() {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public EntrantReq(Dictionary<byte, object> parameters) : base(parameters) {
        }
    }
}
