/*
 * Loads skill bullet bullet set rows through the base reader, then groups them by ParentBulletId
 * so TryGetChildBulletSet can return every row under one parent bullet. The grouping is built only
 * in ReadMasterData, so lookups need a load first.
 */
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
	public sealed class SkillBulletBulletSetMaster : ScmMaster<SkillBulletBulletSetMasterData>
	{		
		private static readonly SkillBulletBulletSetMaster instance = new SkillBulletBulletSetMaster();
		
		public override string Filename { get { return "skill_bullet_bullet_sets.csv"; } }
		public static SkillBulletBulletSetMaster Instance { get { return instance; } }

		private Dictionary<int, List<SkillBulletBulletSetMasterData>> bulletBulletSet = new Dictionary<int, List<SkillBulletBulletSetMasterData>>();

		private SkillBulletBulletSetMaster(){}

		protected override Dictionary<int, SkillBulletBulletSetMasterData> createMasterData()
		{
			return new Dictionary<int, SkillBulletBulletSetMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Reset before the base read so a failed read returns false with no groups left from
			// an earlier load.
			bulletBulletSet = new Dictionary<int, List<SkillBulletBulletSetMasterData>>();
			if (base.ReadMasterData(filePath) == false) return false;

			foreach (SkillBulletBulletSetMasterData sbbs in this.masterData.Values)
			{
				List<SkillBulletBulletSetMasterData> list;
				// Rows with ParentBulletId 10 and IDs 3 and 7 end up in one list of two entries,
				// in the order masterData.Values yields them.
				if (bulletBulletSet.TryGetValue(sbbs.ParentBulletId, out list))
				{
					list.Add(sbbs);
				}
				else
				{
					list = new List<SkillBulletBulletSetMasterData>();
					list.Add(sbbs);
					bulletBulletSet.Add(sbbs.ParentBulletId, list);
				}
			}
			return true;
		}
		
		public bool TryGetChildBulletSet(int bulletId, out List<SkillBulletBulletSetMasterData> list)
		{
			if (bulletBulletSet.TryGetValue(bulletId, out list))
			{

				return true;
			}
			else
			{
				list = null;
				return false;
			}
		}

	}
}
