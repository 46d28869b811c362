/*
 * Defines the GM-command response packet. It reports ResponseCode.GmCommand as its code and
 * carries one required Text parameter. The packet is either built empty and filled through the
 * setter, or built from a received parameter dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    /// GMコマンドレスポンス
    /// </summary>
    public class GmCommandRes : PacketBase
    {
        public override byte Code
        {
            get
            {
                return (byte)ResponseCode.GmCommand;
            }
        }

        /// <summary>
        /// レスポンスメッセージ
        /// </summary>
        private string text;
        /// <summary>
        /// Being non-optional and tied to ParameterCode.Text, this string is a required entry in
        /// every GmCommand response.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public GmCommandRes()
        {
        }

        /// <summary>
        /// Hands the received dictionary, keyed by byte parameter codes, to the PacketBase
        /// constructor.
        /// </summary>
        public GmCommandRes(Dictionary<byte, object> parameters) : base(parameters)
        {
        }
    }
}
