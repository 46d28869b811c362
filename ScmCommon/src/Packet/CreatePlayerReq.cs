/*
 * Player-creation request packet that sends the required Name and an optional IsPlateNumberReview
 * flag under the CreatePlayer request code.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class CreatePlayerReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.CreatePlayer; } }

        #region Define operation parameter.

        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public String Name { set; get; }

        /// <summary>
        /// Uses the literal parameter code 177 rather than a ParameterCode member, and is the only
        /// optional parameter here.
        /// </summary>
        [PacketParameter(Code = 177, IsOptional = true)]
        public Boolean IsPlateNumberReview { set; get; }

        #endregion

        #region Constructor.

        public CreatePlayerReq()
            : base()
        {
        }

        public CreatePlayerReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
