/*
 * Byte-backed item move outcomes: Success 0, Fail 1, Leftover 2.
 */
namespace Scm.Common.GameParameter
{
	public enum MoveOwnItemResult : byte
	{
		Success,
		Fail,
		Leftover
	}
}
