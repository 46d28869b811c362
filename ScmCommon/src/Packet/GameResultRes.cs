/*
 * Carries a game result response: judge outcome, score type, elapsed seconds, battle field id, and
 * three arrays of nested dictionaries for per-entry results, reward battle evaluations and
 * characters. Enum properties wrap byte-backed fields so the tagged value itself is a byte. Each
 * Set method turns a list of typed parameter objects into dictionaries through their GetPacket and
 * stores them in list order. The matching Get method rebuilds typed objects from those
 * dictionaries, and returns an empty array when the field is null. The dictionary constructor
 * hands received parameters to the base class.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.PacketCode;


namespace Scm.Common.Packet
{
    public class GameResultRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.GameResult; } }

        [PacketParameter(Code = (byte)ParameterCode.Judge, IsOptional = false)]        // 「討伐結果パラメータ」　serializeable型じゃないとだめ
        public byte _judge { get; set; }
        /// <summary>
        /// A plain cast, so a stored byte with no matching JudgeType member still converts without
        /// error and yields an unnamed enum value.
        /// </summary>
        public JudgeType Judge
        {
            get { return (JudgeType)this._judge; }
            set { this._judge = (byte)value; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]        //スコア計算方法用
        public byte _scoreType { get; set; }
        public ScoreType ScoreType
        {
            get { return (ScoreType)this._scoreType; }
            set { this._scoreType = (byte)value; }
        }

        [PacketParameter(Code = (byte)0x7e, IsOptional = false)]        //126  // 「スコア計算パラメータ」serializeable型じゃないとだめ // ユーザIDなどがはいる
        public Dictionary<byte, object>[] Parameters_GameResult { get; set; }

        //================================== ↓評価系

        [PacketParameter(Code = (byte)ParameterCode.Reward, IsOptional = false)]        //  リワードバトル評価値　
        public Dictionary<byte, object>[] Parameters_RewardBattleResult { get; set; }

        /// <summary>
        /// Holds one dictionary per character or NPC, in the order SetCharacters received them.
        /// </summary>
        [PacketParameter(Code = (byte)0xb5, IsOptional = false)]       // キャラクターパラメータ マルチへ送信用
        public Dictionary<byte, object>[] Parameters_Characters { get; set; }


        /// <summary>
        /// Optional, so on a packet where it was never set it keeps the int default of 0.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = true)]        //  討伐にかかった時間
        public int GameSeconds { get; set; }

        [PacketParameter(Code = (byte)0xaa, IsOptional = true)]        //170
        public int BattleFieldId { get; set; }

        #region コンストラクタ
        public GameResultRes()
        {
        }

        public GameResultRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
        #endregion

        /// <summary>
        /// ゲーム結果パラメータ群を設定します
        /// </summary>
        /// <param name="gameResultParams"></param>
        public void SetGameResultParams(int gameSeconds, int battleFieldId, IList<GameResultPacketParameter> gameResultParams)
        {
            this.GameSeconds = gameSeconds;
            this.BattleFieldId = battleFieldId;

            // Replaces any earlier array outright. The list must not be null, since Count is read
            // directly, and an empty list gives a zero-length array rather than null.
            this.Parameters_GameResult = new Dictionary<byte, object>[gameResultParams.Count];

            for (int i = 0; i < gameResultParams.Count; i++)
            {
                // Index i of the input maps to index i of the array, so order is kept; for
                // example, three entries yield a length-3 array.
                this.Parameters_GameResult[i] = gameResultParams[i].GetPacket();
            }
        }

        /// <summary>
        /// ゲーム結果パラメータ群を取得します
        /// </summary>
        /// <returns></returns>
        public GameResultPacketParameter[] GetGameResultPackets()
        {
            // Returning an empty array instead of null lets callers loop over the result without a
            // null check.
            if (this.Parameters_GameResult == null) return new GameResultPacketParameter[0];

            var result = new GameResultPacketParameter[this.Parameters_GameResult.Length];
            for (int i = 0; i < this.Parameters_GameResult.Length; i++)
            {
                // Each dictionary is wrapped through the parameter type's dictionary constructor,
                // the receiving counterpart of GetPacket.
                result[i] = new GameResultPacketParameter(this.Parameters_GameResult[i]);
            }
            return result;
        }

        public void SetRewardBattleResultParams(IList<RewardBattleResultParameter> list)
        {
            // Same replace-whole-array rule as SetGameResultParams: a null list throws, an empty
            // one gives length 0.
            this.Parameters_RewardBattleResult = new Dictionary<byte, object>[list.Count];

            for (int i = 0; i < list.Count; i++)
            {
                this.Parameters_RewardBattleResult[i] = list[i].GetPacket();
            }
        }

        /// <summary>リワードバトル評価</summary>
        public RewardBattleResultParameter[] GetRewardBattleResultParameter()
        {
            // Same null-to-empty rule as GetGameResultPackets.
            if (this.Parameters_RewardBattleResult == null) return new RewardBattleResultParameter[0];

            var result = new RewardBattleResultParameter[this.Parameters_RewardBattleResult.Length];
            for (int i = 0; i < this.Parameters_RewardBattleResult.Length; i++)
            {
                result[i] = new RewardBattleResultParameter(this.Parameters_RewardBattleResult[i]);
            }
            return result;
        }


        /// <summary>
        /// キャラクター及びNPCパラメータを設定します
        /// </summary>
        /// <param name="list"></param>
        public void SetCharacters(IList<GameResultCharacterParameter> list)
        {
            // Overwrites the character array; input order is kept index for index.
            this.Parameters_Characters = new Dictionary<byte, object>[list.Count];

            for (int i = 0; i < list.Count; i++)
            {
                this.Parameters_Characters[i] = list[i].GetPacket();
            }
        }

        /// <summary>
        /// キャラクター及びNPCパラメータを取得します
        /// </summary>
        /// <returns></returns>
        public GameResultCharacterParameter[] GetCharacterParameters()
        {
            // Null yields an empty array, so callers always get a non-null array.
            if (this.Parameters_Characters == null) return new GameResultCharacterParameter[0];

            var result = new GameResultCharacterParameter[this.Parameters_Characters.Length];
            for (int i = 0; i < this.Parameters_Characters.Length; i++)
            {
                result[i] = new GameResultCharacterParameter(this.Parameters_Characters[i]);
            }
            return result;
        }
    }
}
