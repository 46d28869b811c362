/*
 * Response packet describing a retained player through four required parameters: a long id, a
 * name, a long play time and an integer character master id. Build an outgoing packet with the
 * empty constructor; the dictionary constructor hands received parameters to PacketBase.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;
namespace Scm.Common.Packet
{
    public class RetainPlayerRes : PacketBase
    {
        public override byte Code => (byte)ResponseCode.RetainPlayer;

        private long playerId;
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId
        {
            get { return playerId; }
            set { playerId = value; }
        }
        private string name;
        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private long playTime;
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = false)]
        public long PlayTime
        {
            get { return playTime; }
            set { playTime = value; }
        }
        private int characterMasterId;
        /// <summary>
        /// The literal 12 must not repeat the Id, Name or Time codes, since all parameters share
        /// one byte-keyed dictionary.
        /// </summary>
        [PacketParameter(Code = 12, IsOptional = false)]
        public int CharacterMasterId
        {
            get { return characterMasterId; }
            set { characterMasterId = value; }
        }

        public RetainPlayerRes() { }

        public RetainPlayerRes(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
