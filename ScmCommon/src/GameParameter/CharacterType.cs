/*
 * Byte-backed character roles numbered from Melee at 1 to Sniper at 11.
 */
namespace Scm.Common.GameParameter
{
	public enum CharacterType : byte
	{
		Melee = 1,
		Ranged,
		Rush,
		Assault,
		Defense,
		Summoner,
		Siege,
		SpecialAttack,
		Mobility,
		Assassin,
		Sniper
	}
}
