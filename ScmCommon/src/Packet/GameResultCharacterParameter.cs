/*
 * Carries one character's result values and converts them to and from a dictionary keyed by byte
 * codes. GetPacket writes the five properties under their codes, and the internal dictionary
 * constructor reads the same codes back through Utility.TryGetValue, so both sides must use
 * matching codes and value types.
 */
using System.Collections.Generic;

namespace Scm.Common.Packet
{
    public class GameResultCharacterParameter
    {
        /// <summary>
        /// キャラクタUUID
        /// </summary>
        private const byte Code_Uuid = 0;
        /// <summary>
        /// キャラクタマスターID
        /// </summary>
        private const byte Code_MasterId = 1;
        /// <summary>
        /// キャラクタスキンID
        /// </summary>
        private const byte Code_SkinId = 2;
        /// <summary>
        /// キャラクタEXP
        /// </summary>
        private const byte Code_Exp = 3;
        /// <summary>
        /// キャラクタスター
        /// </summary>
        private const byte Code_StarId = 4;
        /// <summary>
        /// キャラクタ配置ID
        /// </summary>
        private const byte Code_InFieldId = 5;
        public long Uuid { get; private set; }

        public int MasterId { get; private set; }

        public int SkinId { get; private set; }

        public int Exp { get; private set; }

        public int StarId { get; private set; }

        public GameResultCharacterParameter(long uuid, int masterId, int skinId, int exp, int starId)
        {
            Uuid = uuid;
            MasterId = masterId;
            SkinId = skinId;
            Exp = exp;
            StarId = starId;
        }

        /// <summary>
        /// Builds a fresh dictionary on each call. Uuid is stored as a long and the other four
        /// values as ints, which the reading constructor expects.
        /// </summary>
        internal Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> param = new Dictionary<byte, object>();

            param[Code_Uuid] = Uuid;
            param[Code_MasterId] = MasterId;
            param[Code_SkinId] = SkinId;
            param[Code_Exp] = Exp;
            param[Code_StarId] = StarId;
            return param;
        }

        internal GameResultCharacterParameter(Dictionary<byte, object> parameters)
        {
            // The reads run in a fixed order. If one throws, the exception is swallowed:
            // properties already read keep their values and the rest stay at zero.
            try
            {
                Uuid = Utility.TryGetValue<long>(parameters, Code_Uuid);
                MasterId = Utility.TryGetValue<int>(parameters, Code_MasterId);
                SkinId = Utility.TryGetValue<int>(parameters, Code_SkinId);
                Exp = Utility.TryGetValue<int>(parameters, Code_Exp);
                StarId = Utility.TryGetValue<int>(parameters, Code_StarId);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
