/*
 * Carries one player's match score line (an in-field ID plus score, kill, death, attack and
 * control-time counters) between a byte-keyed dictionary and typed properties. GetPacket always
 * writes all six keys. The dictionary constructor reads the first four by direct indexing and the
 * last two through Utility.TryGetValue. InFieldId is a short, so it travels boxed as a short
 * rather than an int.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 各プレイヤーのスコアなどのパラメータの送受信に使用します。
    /// </summary>
    public class ScorePacketParameter
    {
        /// <summary>
        /// Keys 0 to 5 fix where each value sits in the dictionary, and GetPacket and the
        /// dictionary constructor must use the same ones.
        /// </summary>
        private const byte Code_InFieldId = 0;
        private const byte Code_Score = 1;
        private const byte Code_Kill = 2;
        private const byte Code_Death = 3;
        private const byte Code_Attack = 4;
        private const byte Code_ControlTime = 5;

        /// <summary>
        /// プレイヤーに割り当てられたフィールド端末内でのID
        /// </summary>
        public short InFieldId { get; private set; }
        /// <summary>
        /// スコア
        /// </summary>
        public int Score { get; private set; }
        /// <summary>
        /// Kill
        /// </summary>
        public int Kill { get; private set; }
        /// <summary>
        /// Death
        /// </summary>
        public int Death { get; private set; }
        /// <summary>
        /// Attack
        /// </summary>
        public int Attack { get; private set; }
        /// <summary>
        /// 掌握時間(秒)
        /// </summary>
        public int ControlTime { get; private set; }

        /// <summary>
        /// スコアなどのパラメータ
        /// </summary>
        /// <param name="inFieldId">プレイヤーに割り当てられたフィールド端末内でのID</param>
        /// <param name="score">スコア</param>
        /// <param name="kill">砲台を破壊した回数</param>
        /// <param name="death">本拠地を破壊された回数</param>
        /// <param name="attack">本拠地を破壊した回数</param>
        /// <param name="controlTime">掌握時間(秒)</param>
        public ScorePacketParameter(short inFieldId, int score, int kill, int death, int attack, int controlTime)
        {
            this.InFieldId = inFieldId;
            this.Score = score;
            this.Kill = kill;
            this.Death = death;
            this.Attack = attack;
            this.ControlTime = controlTime;
        }

        #region internal methods
        internal Dictionary<byte, object> GetPacket()
        {
            //送る内容をセットします
            Dictionary<byte, object> dict = new Dictionary<byte, object>();
            dict[Code_InFieldId] = InFieldId;
            dict[Code_Score] = Score;
            dict[Code_Kill] = Kill;
            dict[Code_Death] = Death;
            dict[Code_Attack] = Attack;
            dict[Code_ControlTime] = ControlTime;
            return dict;
        }

        /// <summary>
        /// Direct indexing and unboxing throw on a missing key or a mismatched boxed type, for
        /// example key 0 boxed as an int instead of a short. The catch then stops reading, leaving
        /// that field and every later one at 0. In that case Attack and ControlTime stay 0 even if
        /// they are present.
        /// </summary>
        internal ScorePacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                InFieldId = (short)parameters[Code_InFieldId];
                Score = (int)parameters[Code_Score];
                Kill = (int)parameters[Code_Kill];
                Death = (int)parameters[Code_Death];
                Attack = Utility.TryGetValue<int>(parameters, Code_Attack);
                ControlTime = Utility.TryGetValue<int>(parameters, Code_ControlTime);
            }
            catch (Exception e)
            {

            }
        }
        #endregion
    }
}
