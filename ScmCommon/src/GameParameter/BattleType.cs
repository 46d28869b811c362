/*
 * Byte-backed battle modes numbered from Tower at 1 to Resident at 7; 0 has no name.
 */
namespace Scm.Common.GameParameter
{
	public enum BattleType : byte
	{
		Tower = 1,
		Exterminate,
		Cooperative,
		Solo,
		BugSlayer,
		Escort,
		Resident
	}
}
