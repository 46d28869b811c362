/*
 * Carries a dungeon's field ID, energy cost and denied team member count between a byte-keyed
 * dictionary and typed properties. GetPacket writes each property under its code (0, 1, 2), and
 * the internal constructor reads the same codes back. The two sides must keep the same codes and
 * value types.
 */
namespace Scm.Common.Packet {
    /// <summary>
    /// ダンジョンパラメータ
    /// </summary>
    public class DungeonParameter {
        // フィールドID
        private const byte Code_FieldId = 0;
        // 消費エネルギー量
        private const byte Code_CostEnergy = 1;
        // 拒否チームメンバー数
        private const byte Code_DeniedTeamMemberCount = 2;

        public int FieldId { get; private set; }
        public int CostEnergy { get; private set; }
        public int DeniedTeamMemberCount { get; private set; }

        public DungeonParameter(int fieldId, int costEnergy, int deniedTeamMemberCount) {
            this.FieldId = fieldId;
            this.CostEnergy = costEnergy;
            this.DeniedTeamMemberCount = deniedTeamMemberCount;
        }

        /// <summary>
        /// Builds a new dictionary on every call and boxes each property as an int under its code.
        /// </summary>
        internal System.Collections.Generic.Dictionary<byte, object> GetPacket() {
            var ret = new System.Collections.Generic.Dictionary<byte, object>();

            // フィールドID
            ret[Code_FieldId] = this.FieldId;

            // 消費エネルギー量
            ret[Code_CostEnergy] = this.CostEnergy;

            // 拒否チームメンバー数
            ret[Code_DeniedTeamMemberCount] = this.DeniedTeamMemberCount;

            return ret;
        }
        /// <summary>
        /// Reads the codes in order inside one try. If a read throws, the catch swallows it, so any
        /// property after the failing one stays 0.
        /// </summary>
        internal DungeonParameter(System.Collections.Generic.Dictionary<byte, object> parameters) {
            try {
                this.FieldId = Utility.TryGetValue<System.Int32>(parameters, Code_FieldId);
                this.CostEnergy = Utility.TryGetValue<System.Int32>(parameters, Code_CostEnergy);
                this.DeniedTeamMemberCount = Utility.TryGetValue<System.Int32>(parameters, Code_DeniedTeamMemberCount);
            } catch (System.Exception) { }
        }
    }
}
