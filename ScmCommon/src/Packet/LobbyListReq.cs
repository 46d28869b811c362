/*
 * Request packet for a page of lobby entries. StartId gives where the page begins and Count how
 * many entries to fetch; both are required and sent under the LobbyList request code.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class LobbyListReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.LobbyList; } }

        #region Define operation parameter.

        /// <summary>
        /// The ID to be initially obtained information room.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int32 StartId { set; get; }

        /// <summary>
        /// Number to retrieve
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Int32 Count { set; get; }

        #endregion

        #region Constructor.

        /// <summary>
        /// Empty constructor for the sending side; StartId and Count are filled in afterwards.
        /// </summary>
        public LobbyListReq()
            : base()
        {
        }

        /// <summary>
        /// Builds the request from a received parameter dictionary keyed by byte codes.
        /// </summary>
        public LobbyListReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
