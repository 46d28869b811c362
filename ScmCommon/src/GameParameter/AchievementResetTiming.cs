/*
 * Byte-backed achievement reset periods: None is 0, Day is 1, Week is 2.
 */
namespace Scm.Common.GameParameter
{
	public enum AchievementResetTiming : byte
	{
		None,
		Day,
		Week
	}
}
