/*
 * Singleton holding animation rows keyed by ID, filled by the ScmMaster base reader, with a lookup
 * from ID to animation name.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションを管理する
	/// </summary>
	public sealed class AnimationMaster : ScmMaster<AnimationMasterData>
	{
		public override string Filename { get { return "animations.csv"; } }

		private static readonly AnimationMaster instance = new AnimationMaster();
		public static AnimationMaster Instance { get { return instance; } }

		private AnimationMaster()
		{
		}

		protected override Dictionary<int, AnimationMasterData> createMasterData()
		{
			return new Dictionary<int, AnimationMasterData>();
		}

		/// <summary>
		/// An unknown ID returns an empty string, not null, so a missing row and a row with an
		/// empty Name look the same.
		/// </summary>
		public string GetAnimationName(int id)
		{
			string ret = "";
			AnimationMasterData data;
			if (Instance.TryGetMasterData(id, out data))
				ret = data.Name;
			return ret;
		}
	}
}
