/*
 * Byte-backed field re-entry outcomes: Success 0, Fail 1, BattleEnd 2, Fatal 3.
 */
namespace Scm.Common.GameParameter
{
	public enum ReEnterFieldResult : byte
	{
		Success,
		Fail,
		BattleEnd,
		Fatal
	}
}
