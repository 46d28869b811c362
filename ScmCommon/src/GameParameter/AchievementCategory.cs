/*
 * Byte-backed achievement groups numbered from Daily at 1 to EventDaily at 7, so 0 has no name.
 */
namespace Scm.Common.GameParameter
{
	public enum AchievementCategory : byte
	{
		Daily = 1,
		Weekly,
		MedalBronze,
		MedalSilver,
		MedalGold,
		Event,
		EventDaily
	}
}
