/*
 * Uint feature values, each a distinct bit, so ViewStories ORed with DailyQuest gives 0xA.
 */
namespace Scm.Common.GameParameter
{
	public enum Features : uint
	{
		None = 0x0u,
		ReplayVoices = 0x1u,
		ViewStories = 0x2u,
		ChangeAvatars = 0x4u,
		DailyQuest = 0x8u,
		RankMatch = 0x10u
	}
}
