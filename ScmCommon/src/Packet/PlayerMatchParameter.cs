/*
 * Holds a player's matching statistics (battles, wins, kills, damage, control time and MVP count)
 * and converts them to and from a byte-keyed dictionary. GetPacket stores each property under
 * codes 0 through 7, and the internal constructor reads the same codes back with the same value
 * types. The counts are int, while the damage totals and control time are long, so both sides must
 * keep those types paired with each code.
 */
namespace Scm.Common.Packet {
    /// <summary>
    /// プレイヤーのマッチング情報
    /// </summary>
    public class PlayerMatchParameter {
        // プレイヤーが参加したバトル回数
        private const byte Code_BattleCount = 0;

        // プレイヤーが勝利した回数
        private const byte Code_WinCount = 1;

        // プレイヤーが倒した回数
        private const byte Code_KillCount = 2;

        // プレイヤーが一試合で倒した最大の回数
        private const byte Code_MaxKillCount = 3;

        // プレイヤーが与えた合計のダメージ
        private const byte Code_TotalDamage = 4;

        // プレイヤーがバトルで与えた最大のダメージ
        private const byte Code_MaxDamage = 5;

        // プレイヤーがコントロールした時間
        private const byte Code_ControlTime = 6;

        // MVP回数
        private const byte Code_MVPCount = 7;

        /// <summary>バトル参加回数</summary>
        public int BattleCount { get; private set; }

        /// <summary>勝利回数</summary>
        public int WinCount { get; private set; }

        /// <summary>キル数</summary>
        public int KillCount { get; private set; }

        /// <summary>最大キル数</summary>
        public int MaxKillCount { get; private set; }

        /// <summary>合計ダメージ</summary>
        public long TotalDamage { get; private set; }

        /// <summary>最大ダメージ</summary>
        public long MaxDamage { get; private set; }

        /// <summary>コントロール時間</summary>
        public long ControlTime { get; private set; }

        /// <summary>MVP回数</summary>
        public int MVPCount { get; private set; }

        /// <summary>
        /// Fills the properties in code order inside one try, and any exception is swallowed.
        /// Properties read before the failure keep their values and the rest stay 0. For example,
        /// if reading code 4 throws, the four counts are set while TotalDamage, MaxDamage,
        /// ControlTime and MVPCount remain 0.
        /// </summary>
        internal PlayerMatchParameter(System.Collections.Generic.Dictionary<byte, object> parameters) {
            try {
                this.BattleCount = Utility.TryGetValue<System.Int32>(parameters, Code_BattleCount);
                this.WinCount = Utility.TryGetValue<System.Int32>(parameters, Code_WinCount);
                this.KillCount = Utility.TryGetValue<System.Int32>(parameters, Code_KillCount);
                this.MaxKillCount = Utility.TryGetValue<System.Int32>(parameters, Code_MaxKillCount);
                // Codes 4 to 6 are read as Int64 to match the long values that GetPacket stores.
                this.TotalDamage = Utility.TryGetValue<System.Int64>(parameters, Code_TotalDamage);
                this.MaxDamage = Utility.TryGetValue<System.Int64>(parameters, Code_MaxDamage);
                this.ControlTime = Utility.TryGetValue<System.Int64>(parameters, Code_ControlTime);
                this.MVPCount = Utility.TryGetValue<System.Int32>(parameters, Code_MVPCount);
            } catch (System.Exception) { }
        }

        /// <summary>
        /// Public constructor for building the statistics directly; it assigns each argument
        /// unchanged to its property.
        /// </summary>
        public PlayerMatchParameter(int battleCount, int winCount, int killCount, int maxKillCount, long totalDamage, long maxDamage, long controlTime, int mvpCount) {
            this.BattleCount = battleCount;
            this.WinCount = winCount;
            this.KillCount = killCount;
            this.MaxKillCount = maxKillCount;
            this.TotalDamage = totalDamage;
            this.MaxDamage = maxDamage;
            this.ControlTime = controlTime;
            this.MVPCount = mvpCount;
        }

        /// <summary>
        /// Returns a new dictionary with all eight codes set. The three long properties are boxed
        /// as long and the rest as int.
        /// </summary>
        internal System.Collections.Generic.Dictionary<byte, object> GetPacket() {
            var ret = new System.Collections.Generic.Dictionary<byte, object>();

            // バトル参加回数
            ret[Code_BattleCount] = this.BattleCount;

            // 勝利回数
            ret[Code_WinCount] = this.WinCount;

            // キル数
            ret[Code_KillCount] = this.KillCount;

            // 最大キル数
            ret[Code_MaxKillCount] = this.MaxKillCount;

            // 合計ダメージ
            ret[Code_TotalDamage] = this.TotalDamage;

            // 最大ダメージ
            ret[Code_MaxDamage] = this.MaxDamage;

            // コントロール時間
            ret[Code_ControlTime] = this.ControlTime;

            // MVP回数
            ret[Code_MVPCount] = this.MVPCount;

            return ret;
        }
    }
}
