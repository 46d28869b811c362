using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class PresentMailReq : PacketBase
    {
        /// <summary>
        /// Operation code 84 is the only thing that separates this request from AdminMailReq, whose
        /// parameters and codes match.
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.PresentMail; } }

        #region Define operation parameter.

        /// <summary>
        /// The number of the email to be acquired at the beginning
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

        /// <summary>
        /// Builds an outgoing request. The dictionary form rebuilds one from received parameters.
        /// </summary>
        public PresentMailReq()
            : base()
        {
        }

        public PresentMailReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
