/*
 * Singleton master table of skill bullet offset rows from skill_bullet_offsets.csv; the private
 * constructor keeps Instance the only object, and createMasterData returns an empty int-keyed
 * dictionary.
 */
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
	public sealed class SkillBulletOffsetMaster : ScmMaster<SkillBulletOffsetMasterData>
	{
		
		private static readonly SkillBulletOffsetMaster instance = new SkillBulletOffsetMaster();
		
		public override string Filename { get { return "skill_bullet_offsets.csv"; } }

		public static SkillBulletOffsetMaster Instance
		{
			get
			{ 
				return instance;
			}
		}

		private SkillBulletOffsetMaster() { }

		protected override Dictionary<int, SkillBulletOffsetMasterData> createMasterData()
		{
			return new Dictionary<int, SkillBulletOffsetMasterData>();
		}
	}
}
