/*
 * Singleton master table of skill bullet rows from skill_bullets.csv; this class only supplies the
 * file name, the single Instance and an empty int-keyed dictionary for the rows.
 */
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
	public sealed class SkillBulletMasterClient : ScmMaster<SkillBulletMasterData>
	{
		
		private static readonly SkillBulletMasterClient instance = new SkillBulletMasterClient();
		
		public override string Filename { get { return "skill_bullets.csv"; } }

		public static SkillBulletMasterClient Instance
		{
			get
			{ 
				return instance;
			}
		}

		private SkillBulletMasterClient() { }

		protected override Dictionary<int, SkillBulletMasterData> createMasterData()
		{
			return new Dictionary<int, SkillBulletMasterData>();
		}
	}
}
