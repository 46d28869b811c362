/*
 * Loads skill bullet set rows through the base reader and derives two indexes: the rows of each
 * skill, and the set of skill IDs that use each bullet. IsSpecialSkillBullet walks the second
 * index and asks CharaLevelMaster about each skill. Both indexes are filled only in
 * ReadMasterData, so lookups before a load find nothing.
 */
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
    public sealed class SkillBulletSetMaster : ScmMaster<SkillBulletSetMasterData>
    {
        private static readonly SkillBulletSetMaster instance = new SkillBulletSetMaster();

        private Dictionary<int, List<SkillBulletSetMasterData>> skillBulletSet = new Dictionary<int, List<SkillBulletSetMasterData>>();
        /// <summary>
        /// BulletID to the distinct skill IDs whose rows name that bullet.
        /// </summary>
        private Dictionary<int, HashSet<int>> bulletSkillList = new Dictionary<int, HashSet<int>>();

        public override string Filename
        {
            get { return "skill_bullet_sets.csv"; }
        }

        public static SkillBulletSetMaster Instance
        {
            get { return instance; }
        }

        private SkillBulletSetMaster()
        {
        }

        protected override Dictionary<int, SkillBulletSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBulletSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // Both indexes are emptied before the base read, so a failed read returns false
            // without stale entries.
            skillBulletSet = new Dictionary<int, List<SkillBulletSetMasterData>>();
            bulletSkillList.Clear();
            if (!base.ReadMasterData(filePath))
                return false;

            foreach (var sbs in masterData.Values)
            {
                List<SkillBulletSetMasterData> list;
                if (skillBulletSet.TryGetValue(sbs.SkillID, out list))
                {
                    list.Add(sbs);
                }
                else
                {
                    list = new List<SkillBulletSetMasterData>();
                    list.Add(sbs);
                    skillBulletSet.Add(sbs.SkillID, list);
                }

                HashSet<int> skillList;
                // Rows (skill 1, bullet 5), (skill 2, bullet 5) and a second (skill 1, bullet 5)
                // give bullet 5 the set {1, 2}, while skill 1 keeps both of its rows in
                // skillBulletSet.
                if (!bulletSkillList.TryGetValue(sbs.BulletID, out skillList))
                {
                    skillList = new HashSet<int>();
                    bulletSkillList.Add(sbs.BulletID, skillList);
                }

                skillList.Add(sbs.SkillID);
            }

            return true;
        }

        public bool TryGetSkillBulletSet(int skillId, out List<SkillBulletSetMasterData> list)
        {
            if (skillBulletSet.TryGetValue(skillId, out list))
            {
                return true;
            }
            else
            {
                // A miss hands back a new empty list, so callers can iterate without a null check.
                list = new List<SkillBulletSetMasterData>();
                return false;
            }
        }

        public HashSet<int> GetSkillListByBullet(int bulletId)
        {
            HashSet<int> skillList;
            if (bulletSkillList.TryGetValue(bulletId, out skillList))
            {
                return skillList;
            }
            else
            {
                // A new empty set on a miss; on a hit the stored set itself is returned, so
                // changing it changes the index.
                return new HashSet<int>();
            }
        }

        /// <summary>
        /// Whether any skill that fires the passed bullet is a special skill
        /// </summary>
        /// <param name="bulletId">The bullet id.</param>
        /// <returns><c>true</c> if this bullet belongs to a special skill, <c>false</c> otherwise.</returns>
        public bool IsSpecialSkillBullet(int bulletId)
        {
            // An unknown bullet gives an empty set and so false; the loop stops at the first
            // special skill.
            var skillList = GetSkillListByBullet(bulletId);
            foreach (var skillId in skillList)
            {
                if (CharaLevelMaster.Instance.IsSpecialSkill(skillId))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
