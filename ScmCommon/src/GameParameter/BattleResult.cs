/*
 * Byte-backed battle outcomes, from Undefined at 0 to CompleteDefeat at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum BattleResult : byte
	{
		Undefined,
		CompleteWin,
		Win,
		Draw,
		Lose,
		CompleteDefeat
	}
}
