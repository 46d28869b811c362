/*
 * Byte-backed team-edit outcomes, all numbered implicitly, from Success at 0 to SenderInMatching
 * at 13.
 */
namespace Scm.Common.GameParameter
{
	public enum TeamEditResult : byte
	{
		Success,
		Fail,
		TeamNotExist,
		NoAuthority,
		MemberOver,
		UnjustPassword,
		NGName,
		AlreadyEnteredTeam,
		NameDuplicate,
		NotFoundTarget,
		OverLengthName,
		InMatching,
		InBattle,
		SenderInMatching
	}
}
