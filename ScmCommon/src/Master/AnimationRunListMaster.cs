/*
 * Singleton for animation run list rows keyed by ID; it sets only the file name and the empty
 * table factory, so loading and lookup come entirely from ScmMaster.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションの再指定リストMaster
	/// </summary>
	public sealed class AnimationRunListMaster : ScmMaster<AnimationRunListMasterData>
	{
		public override string Filename { get { return "animation_run_lists.csv"; } }

		private static readonly AnimationRunListMaster instance = new AnimationRunListMaster();
		public static AnimationRunListMaster Instance { get { return instance; } }

		private AnimationRunListMaster()
		{
		}

		protected override Dictionary<int, AnimationRunListMasterData> createMasterData()
		{
			return new Dictionary<int, AnimationRunListMasterData>();
		}
	}
}
