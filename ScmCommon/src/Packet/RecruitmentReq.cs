namespace Scm.Common.Packet
{
    using System.Collections.Generic;
    using Garnorex.Photon.Packet;
    using Scm.Common.PacketCode;

    /// <summary>
    /// It requests a publication or unpublication of message in a recruitment board. (Client into Server)
    /// </summary>
    public class RecruitmentReq : PacketBase
    {
        /// <summary>
        /// Publication command constant.
        /// </summary>
        public const int COMMAND_PUBLISH = 0;

        /// <summary>
        /// Unpublication command constant.
        /// </summary>
        public const int COMMAND_UNPUBLISH = 1;

        /// <summary>
        /// Packet code.
        /// </summary>
        public override byte Code
        {
            get
            {
                return (byte)RequestCode.Recruitment;
            }
        }

        private int m_command;

        /// <summary>
        /// Get or set command. It's should be PUBLISH or UNPUBLISH.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public int Command
        {
            get { return m_command; }
            // The setter does no range check, so values other than COMMAND_PUBLISH (0) or
            // COMMAND_UNPUBLISH (1) are stored as given.
            set { m_command = value; }
        }

        private string m_text;

        /// <summary>
        /// Get or set text
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = true)]
        public string Text
        {
            get { return m_text; }
            // Text is marked optional, so a packet may come without it and this may stay null.
            set { m_text = value; }
        }

        public RecruitmentReq()
        {
        }

        /// <summary>
        /// The parameter dictionary is handed unchanged to the base constructor.
        /// </summary>
        public RecruitmentReq(Dictionary<byte, object> parameters) : base(parameters)
        {
        }
    }
}
