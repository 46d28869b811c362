/*
 * Byte-backed matching stages, from Normal at 0 to InBattle at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum MatchingStatus : byte
	{
		Normal,
		Entry,
		Matching,
		Waiting,
		EnterField,
		InBattle
	}
}
