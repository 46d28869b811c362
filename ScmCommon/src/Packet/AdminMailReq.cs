/*
 * Request packet for a paged admin mail listing. Start, Count and the Deleted flag are carried as
 * tagged parameters under the request code that Code returns.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class AdminMailReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.AdminMail; } }

        #region Define operation parameter.

        /// <summary>
        /// Tagged with the literal parameter code 111 rather than a ParameterCode member. Like
        /// every parameter in this packet, it is marked required.
        /// </summary>
        [PacketParameter(Code = 111, IsOptional = false)]
        public Int32 Start { set; get; }

        /// <summary>
        /// Number to retrieve
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Int32 Count { set; get; }

        /// <summary>
        /// The flag including deleted emails
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Boolean, IsOptional = false)]
        public Boolean Deleted { set; get; }

        #endregion

        #region Constructor.

        public AdminMailReq()
            : base()
        {
        }

        /// <summary>
        /// Builds the request from a received parameter dictionary, keyed by the byte codes on the
        /// properties above.
        /// </summary>
        public AdminMailReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
