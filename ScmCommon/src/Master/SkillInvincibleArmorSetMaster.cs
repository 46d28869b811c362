/*
 * Groups invincible-armor rows by SkillID after the inherited reader loads them, so one skill can
 * own several entries. ReadMasterData rebuilds the grouping from scratch each time, and
 * TryGetSuperArmorSet answers lookups from that grouping rather than from the per-row dictionary.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// 無敵アーマー設定マスター
    /// </summary>
    public sealed class SkillInvincibleArmorSetMaster : ScmMaster<SkillInvincibleArmorSetMasterData>
    {

        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "skill_invinciblearmor_sets.csv"; }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static SkillInvincibleArmorSetMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly SkillInvincibleArmorSetMaster instance = new SkillInvincibleArmorSetMaster();

        /// <summary>
        /// 無敵アーマーコレクション
        /// </summary>
        private Dictionary<int, List<SkillInvincibleArmorSetMasterData>> invincibleArmorSet = new Dictionary<int, List<SkillInvincibleArmorSetMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SkillInvincibleArmorSetMaster()
        {
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, SkillInvincibleArmorSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillInvincibleArmorSetMasterData>();
        }

        /// <summary>
        /// マスターデータ読み込み
        /// </summary>
        ///<param name="filePath">ファイルパス</param>
        public override bool ReadMasterData(string filePath)
        {
            // A new dictionary is used instead of Clear, so lists handed out earlier stay intact
            // and detached from the reload, and a failed read leaves the grouping empty.
            invincibleArmorSet = new Dictionary<int, List<SkillInvincibleArmorSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                // Each row goes into its skill's list in the order masterData.Values yields them,
                // with no sorting. Rows with SkillID 5, 5, 7 produce {5: [a, b], 7: [c]}.
                foreach (var superArmorSet in masterData.Values)
                {
                    List<SkillInvincibleArmorSetMasterData> list;

                    if (invincibleArmorSet.TryGetValue(superArmorSet.SkillID, out list))
                    {
                        list.Add(superArmorSet);
                    }
                    else
                    {
                        // For the first row of a skill, the list is created and registered so that
                        // later rows with the same SkillID append to it.
                        list = new List<SkillInvincibleArmorSetMasterData>();
                        list.Add(superArmorSet);
                        invincibleArmorSet.Add(superArmorSet.SkillID, list);
                    }

                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// スキルIDからアーマーリストを取得する
        /// </summary>
        /// <param name="skillId">スキルID</param>
        /// <param name="list">取得したアーマーリスト、みつからなかったらnull</param>
        /// <returns>見つかったらTrue</returns>
        public bool TryGetSuperArmorSet(int skillId, out List<SkillInvincibleArmorSetMasterData> list)
        {
            // On a hit the stored list itself is returned, so changes a caller makes to it alter
            // the grouping until the next reload.
            if (invincibleArmorSet.TryGetValue(skillId, out list))
            {
                return true;
            }
            else
            {
                // A miss yields null, unlike the move-set master's empty list, so callers must
                // check for null before iterating.
                list = null;
                return false;
            }
        }
    }
}
