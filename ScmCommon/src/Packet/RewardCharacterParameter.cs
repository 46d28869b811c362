/*
 * Carries a character ID and star ID for a drop reward and converts them to and from a dictionary
 * keyed by codes 0 and 1.
 */
namespace Scm.Common.Packet {
    /// <summary>
    /// ドロップキャラクターパラメータ
    /// </summary>
    public class RewardCharacterParameter {
        // キャラクターID
        private const byte Code_CharacterMasterId = 0;

        // ドロップスター
        private const byte Code_StarId = 1;

        public int CharacterId { get; private set; }

        public int StarId { get; private set; }

        public RewardCharacterParameter(int characterId, int starId) {
            this.CharacterId = characterId;
            this.StarId = starId;
        }

        /// <summary>
        /// CharacterId is read first. If that read throws, the swallowed exception leaves both
        /// properties 0; if only the StarId read throws, StarId stays 0.
        /// </summary>
        internal RewardCharacterParameter(System.Collections.Generic.Dictionary<byte, object> parameters) {
            try {
                this.CharacterId = Utility.TryGetValue<System.Int32>(parameters, Code_CharacterMasterId);
                this.StarId = Utility.TryGetValue<System.Int32>(parameters, Code_StarId);

            } catch (System.Exception) { }
        }

        /// <summary>
        /// Boxes both IDs as int, the type the dictionary constructor reads back.
        /// </summary>
        internal System.Collections.Generic.Dictionary<byte, object> GetPacket() {
            var ret = new System.Collections.Generic.Dictionary<byte, object>();

            // キャラクターID
            ret[Code_CharacterMasterId] = this.CharacterId;

            // ドロップスター
            ret[Code_StarId] = this.StarId;

            return ret;
        }
    }
}
