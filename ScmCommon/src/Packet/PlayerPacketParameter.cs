/*
 * Carries a player's id, name, play time and character master id, and converts them to and from a
 * byte-keyed dictionary with codes 0 to 3. GetPacket and the internal dictionary constructor must
 * agree on each key and its boxed type: PlayerId and PlayTime travel as long, and
 * CharacterMasterId as int.
 */
using System.Collections.Generic;
// ReSharper disable once CheckNamespace

namespace Scm.Common.Packet
{
    public class PlayerPacketParameter : IParameterBase
    {
        private const byte Code_PlayerId = 0;
        private const byte Code_Name = 1;
        private const byte Code_PlayeTime = 2;
        private const byte Code_CharacterMasterId = 3;

        //-----------------------------
        public long PlayerId { get; private set; }
        public string Name { get; private set; }
        public long PlayTime { get; private set; }
        public int CharacterMasterId { get; private set; }

        public PlayerPacketParameter(long id, string name, long playTime, int characterMasterId)
        {
            PlayerId = id;
            Name = name;
            PlayTime = playTime;
            CharacterMasterId = characterMasterId;
        }

        /// <summary>
        /// プロパティを辞書に変換
        /// </summary>
        /// <returns></returns>
        public Dictionary<byte, object> GetPacket()
        {
            var dictionary = new Dictionary<byte, object>();
            dictionary[Code_PlayerId] = PlayerId;
            dictionary[Code_Name] = Name;
            dictionary[Code_PlayeTime] = PlayTime;
            dictionary[Code_CharacterMasterId] = CharacterMasterId;
            return dictionary;
        }

        /// <summary>
        /// 辞書からプロパティに変換
        /// </summary>
        /// <param name="parameters"></param>
        internal PlayerPacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                // A missing key or a mismatched boxed type is swallowed by the empty catch. That
                // property and every one read after it stay at their defaults. A null name is
                // accepted, since casting null to string succeeds.
                PlayerId = (long)parameters[Code_PlayerId];
                Name = (string)parameters[Code_Name];
                PlayTime = (long)parameters[Code_PlayeTime];
                CharacterMasterId = (int)parameters[Code_CharacterMasterId];
            }
            catch (System.Exception)
            {
            }
        }
    };
}
