/*
 * Loads skill gravity-set rows through the base master reader, then regroups them by SkillID so
 * callers can fetch every row for one skill at once. ReadMasterData must run before
 * TryGetGravityrSet finds anything, and each read replaces the grouped index held by the shared
 * Instance.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// スキル・重力場マスター管理クラス
    /// </summary>
    public sealed class SkillGravitySetMaster : ScmMaster<SkillGravitySetMasterData>
    {
        /// <summary>
        /// マスターのファイル名を返します
        /// </summary>
        public override string Filename { get { return "skill_gravity_sets.csv"; } }


        /// <summary>
        /// インスタンス
        /// </summary>
        public static SkillGravitySetMaster Instance { get { return instance; } }

        private static readonly SkillGravitySetMaster instance = new SkillGravitySetMaster();

        /// <summary>
        /// Maps a SkillID to all rows carrying it; stays empty until the first successful read.
        /// </summary>
        private Dictionary<int, List<SkillGravitySetMasterData>> gravitySet = new Dictionary<int, List<SkillGravitySetMasterData>>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SkillGravitySetMaster()
        {
        }

        /// <summary>
        /// マスターのデータ格納用インスタンスを生成します
        /// </summary>
        /// <returns>マスターのデータ格納用インスタンス</returns>
        protected override Dictionary<int, SkillGravitySetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillGravitySetMasterData>();
        }

        /// <summary>
        /// マスターデータを読み込む
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <returns>成功すればTrue、失敗ならFalse</returns>
        public override bool ReadMasterData(string filePath)
        {
            // Reset before reading so a failed read leaves an empty index instead of groups from
            // an earlier file.
            gravitySet = new Dictionary<int, List<SkillGravitySetMasterData>>();

            if (base.ReadMasterData(filePath))
            {

                // Rows sharing a SkillID land in one list, e.g. two rows with SkillID 5 make
                // gravitySet[5] a list of two.
                foreach (var data in masterData.Values)
                {
                    List<SkillGravitySetMasterData> list;
                    if (gravitySet.TryGetValue(data.SkillID, out list))
                    {
                        list.Add(data);
                    }
                    else
                    {
                        list = new List<SkillGravitySetMasterData>();
                        list.Add(data);
                        gravitySet.Add(data.SkillID, list);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 対応する重力場一覧を返す
        /// </summary>
        /// <param name="skillId">SkillId</param>
        /// <param name="list">対応する重力場一覧</param>
        /// <returns>見つかればTrue、なければFalse</returns>
        public bool TryGetGravityrSet(int skillId, out List<SkillGravitySetMasterData> list)
        {
            // On a hit the stored list itself is handed out, so changes made by the caller alter
            // the index.
            if (gravitySet.TryGetValue(skillId, out list))
            {
                return true;
            }
            else
            {
                // On a miss the caller still gets a usable empty list rather than null; it is not
                // stored in the index.
                list = new List<SkillGravitySetMasterData>();
                return false;
            }
        }

    }
}
