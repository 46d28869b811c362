/*
 * Byte-backed deck-setting outcomes: Success 0, Fail 1, CostOver 2.
 */
namespace Scm.Common.GameParameter
{
	public enum SetCharacterDeckResult : byte
	{
		Success,
		Fail,
		CostOver
	}
}
