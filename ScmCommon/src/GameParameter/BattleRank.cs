/*
 * Byte-backed battle ranks: Undefiend is 0, then S at 1 through C at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum BattleRank : byte
	{
		Undefiend = 0,
		S,
		A,
		B,
		C
	}
}
