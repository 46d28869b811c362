/*
 * Byte-backed achievement counting points: NONE is 0, DEFEAT is 1, BATTLE_FINISH is 2.
 */
namespace Scm.Common.GameParameter
{
	public enum AchievementCountTiming : byte
	{
		NONE = 0,
		DEFEAT,
		BATTLE_FINISH
	}
}
