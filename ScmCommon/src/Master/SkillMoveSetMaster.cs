/*
 * Groups skill move-set rows by SkillID after the inherited reader loads them, giving each skill a
 * list of its move entries. The grouping is rebuilt on every ReadMasterData call, and
 * TryGetMoveSet reads only from it.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// 移動スキル設定マスター
    /// </summary>
    public sealed class SkillMoveSetMaster : ScmMaster<SkillMoveSetMasterData>
    {
        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "skill_move_sets.csv"; }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static SkillMoveSetMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly SkillMoveSetMaster instance = new SkillMoveSetMaster();

        /// <summary>
        /// 移動セットコレクション
        /// </summary>
        private Dictionary<int, List<SkillMoveSetMasterData>> moveSet = new Dictionary<int, List<SkillMoveSetMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SkillMoveSetMaster()
        {
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, SkillMoveSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMoveSetMasterData>();
        }

        /// <summary>
        /// マスターデータ読み込み
        /// </summary>
        ///<param name="filePath">ファイルパス</param>
        public override bool ReadMasterData(string filePath)
        {
            // Replaced rather than cleared, so a failed read leaves no groups and lists returned
            // before the reload are left untouched.
            moveSet = new Dictionary<int, List<SkillMoveSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                // Rows are appended per SkillID in masterData.Values enumeration order, with no
                // sort; the first row of a skill creates its list.
                foreach (var skillMoveSet in masterData.Values)
                {
                    List<SkillMoveSetMasterData> list;

                    if (moveSet.TryGetValue(skillMoveSet.SkillID, out list))
                    {
                        list.Add(skillMoveSet);
                    }
                    else
                    {
                        list = new List<SkillMoveSetMasterData>();
                        list.Add(skillMoveSet);
                        moveSet.Add(skillMoveSet.SkillID, list);
                    }

                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// スキルIDから移動リストを取得する
        /// </summary>
        /// <param name="skillId">スキルID</param>
        /// <param name="list">取得した移動リスト、みつからなかったらカラのリスト</param>
        /// <returns>見つかったらTrue</returns>
        public bool TryGetMoveSet(int skillId, out List<SkillMoveSetMasterData> list)
        {
            // A found list is the stored one, not a copy, so edits by the caller persist until the
            // next reload.
            if (moveSet.TryGetValue(skillId, out list))
            {
                return true;
            }
            else
            {
                // A miss gives a fresh empty list each time, so callers can iterate without a null
                // check, and adding to that list changes nothing stored.
                list = new List<SkillMoveSetMasterData>();
                return false;
            }
        }
    }
}
