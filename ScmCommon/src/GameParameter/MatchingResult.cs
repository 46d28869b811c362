/*
 * Byte-backed matching outcomes, from Success at 0 to EntryNotEnoughEnergy at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum MatchingResult : byte
	{
		Success,
		Fatal,
		EntryByTeamMemberFail,
		CancelByTeamMemberFail,
		CancelFail,
		EntryNotEnoughEnergy
	}
}
