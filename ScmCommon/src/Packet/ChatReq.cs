/*
 * Chat request packet carrying a chat type, the message text and an optional player ID. The type
 * travels as a raw byte and is exposed as a ChatType enum through a wrapper property.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    public class ChatReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Chat; } }

        #region Define operation parameter.
        /// <summary>
        /// Serialized form of the chat type, which the ChatType property reads and writes. The cast
        /// does no range check, so a byte with no matching member yields an undefined enum value
        /// rather than an error.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _chatType { set; get; }

        /// <summary>
        /// Type
        /// </summary>
        public ChatType ChatType { set { _chatType = (byte)value; } get { return (ChatType)_chatType; } }

        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public String Text { set; get; }

        /// <summary>
        /// The only optional parameter in this packet.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public Int64 PlayerId { set; get; }

        #endregion

        #region Constructor.

        public ChatReq()
            : base()
        {
        }

        public ChatReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #endregion
    }
}
