/*
 * Carries a team's escort score: the team type, the seconds left until escape and a score
 * percentage. It maps them to and from a dictionary keyed by codes 0, 1 and 2.
 */
namespace Scm.Common.Packet {
    /// <summary>協力護衛スコアパラメータ</summary>
    public class TeamEscortScoreParameter {
        // チーム識別
        private const byte Code_TeamType = 0;
        // 脱出までの残り時間(秒)
        private const byte Code_LeftSeconds = 1;
        // スコアパーセンテージ
        private const byte Code_Percent = 2;

        /// <summary>チームタイプ</summary>
        public byte TeamType { get; private set; }

        /// <summary>脱出までの残り時間(秒)</summary>
        public int LeftSeconds { get; private set; }

        /// <summary>スコアパーセンテージ</summary>
        public int Percent { get; private set; }

        public TeamEscortScoreParameter(byte teamType, int leftSeconds, int percent) {
            this.TeamType = teamType;
            this.LeftSeconds = leftSeconds;
            this.Percent = percent;
        }

        internal System.Collections.Generic.Dictionary<byte, object> GetPacket() {
            var ret = new System.Collections.Generic.Dictionary<byte, object>();

            // TeamType is boxed as a byte, not an int, so the reading side must use Byte for code
            // 0.
            ret[Code_TeamType] = this.TeamType;
            ret[Code_LeftSeconds] = this.LeftSeconds;
            ret[Code_Percent] = this.Percent;

            return ret;
        }

        /// <summary>
        /// Reads each code with the type GetPacket stored. A thrown exception is swallowed, and any
        /// property not yet read stays 0.
        /// </summary>
        internal TeamEscortScoreParameter(System.Collections.Generic.Dictionary<byte, object> parameters) {
            try {
                this.TeamType = Utility.TryGetValue<System.Byte>(parameters, Code_TeamType);
                this.LeftSeconds = Utility.TryGetValue<System.Int32>(parameters, Code_LeftSeconds);
                this.Percent = Utility.TryGetValue<System.Int32>(parameters, Code_Percent);
            } catch (System.Exception) { }
        }
    }
}
