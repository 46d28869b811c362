/*
 * Holds skill effect rows for skill_effects.csv as a single instance. It gives ScmMaster only the
 * file name and a new ID-keyed dictionary.
 */
using System.Collections.Generic;

using Scm.Common.Packet;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    /// <summary>
    /// スキルエフェクトマスター
    /// </summary>
    public sealed class SkillEffectMaster : ScmMaster<SkillEffectMasterData>
    {
        // ***
        // Constant

        /// <summary>
        /// 読み込みファイル名
        /// </summary>
        public override string Filename { get { return "skill_effects.csv"; } }

        // ***
        // Singleton

        private static readonly SkillEffectMaster instance = new SkillEffectMaster();

        public static SkillEffectMaster Instance { get { return instance; } }

        /// <summary>
        /// The private constructor makes the static instance the only one, reached through
        /// Instance.
        /// </summary>
        private SkillEffectMaster() { }

        // ***
        // Class function

        /// <summary>
        /// マスターデータを（再）作成する。
        /// </summary>
        /// <returns>作成したマスターデータのインスタンス</returns>
        protected override Dictionary<int, SkillEffectMasterData> createMasterData()
        {
            // Each call returns a new, empty dictionary.
            return new Dictionary<int, SkillEffectMasterData>();
        }
    }
}
