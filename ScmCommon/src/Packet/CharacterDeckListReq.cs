/*
 * Request packet asking for a page of character deck information. The page starts at StartDeckId
 * and covers Count entries; both are required parameters sent under the CharacterDeckList request
 * code.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class CharacterDeckListReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.CharacterDeckList; } }

        #region Define operation parameter.

        /// <summary>
        /// The ID of the deck information to be acquired at the beginning.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int32 StartDeckId { set; get; }

        /// <summary>
        /// Number to retrieve
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Int32 Count { set; get; }

        #endregion

        #region Constructor.

        /// <summary>
        /// Empty constructor for the sending side, which sets the properties before the request
        /// goes out.
        /// </summary>
        public CharacterDeckListReq()
            : base()
        {
        }

        /// <summary>
        /// Builds the request from a received parameter dictionary, keyed by the byte parameter
        /// codes.
        /// </summary>
        public CharacterDeckListReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
