/*
 * Looks up a skill's display name by skill ID in the int-keyed rows loaded by the inherited
 * reader, reporting success through a bool and the name through an out parameter.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// スキル表示名マスター
    /// </summary>
    public class SkillDisplayNameMaster : ScmMaster<SkillDisplayNameMasterData>
    {
        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "skill_display_names.csv"; }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static SkillDisplayNameMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly SkillDisplayNameMaster instance = new SkillDisplayNameMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SkillDisplayNameMaster() { }

        /// <summary>
        /// スキルの表示名のゲッター
        /// </summary>
        /// <param name="id">スキルID</param>
        /// <param name="displayName">スキル表示名</param>
        /// <returns>成功、失敗</returns>
        public bool GetDisplayName(int id, out string displayName)
        {
            // Set first so that a missed lookup hands back an empty string rather than null.
            displayName = "";

            SkillDisplayNameMasterData skillMaster;
            // An unknown ID returns false with displayName left empty.
            if (!TryGetMasterData(id, out skillMaster))
            {
                return false;
            }
            // On a hit the row's Name is returned as stored, with no formatting or fallback.
            displayName = skillMaster.Name;

            return true;
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, SkillDisplayNameMasterData> createMasterData()
        {
            return new Dictionary<int, SkillDisplayNameMasterData>();
        }
    }
}
