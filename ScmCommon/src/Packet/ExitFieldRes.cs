/*
 * Response packet that reports only the ExitField code and adds no parameters; it is built either
 * empty or from a received dictionary handed to the base class.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet {
    public class ExitFieldRes : PacketBase {
        public override byte Code { get { return (byte)ResponseCode.ExitField; } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExitFieldRes() {
        }

        public ExitFieldRes(Dictionary<byte, object> parameters) : base(parameters) {

        }
        #endregion
    }
}
