/*
 * Singleton master table for skill blow pattern rows read from skill_blow_patterns.csv. The
 * private constructor keeps Instance the only object, and createMasterData hands back an empty
 * int-keyed dictionary.
 */
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
	public sealed class SkillBlowPatternMaster : ScmMaster<SkillBlowPatternMasterData>
	{
		
		private static readonly SkillBlowPatternMaster instance = new SkillBlowPatternMaster();
		
		public override string Filename { get { return "skill_blow_patterns.csv"; } }

		public static SkillBlowPatternMaster Instance
		{
			get
			{ 
				return instance;
			}
		}

		private SkillBlowPatternMaster() { }

		protected override Dictionary<int, SkillBlowPatternMasterData> createMasterData()
		{
			return new Dictionary<int, SkillBlowPatternMasterData>();
		}
	}
}
