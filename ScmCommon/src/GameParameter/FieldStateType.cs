/*
 * Byte-backed field states numbered from Game at 1 to WaitingForChange at 6.
 */
namespace Scm.Common.GameParameter
{
	public enum FieldStateType : byte
	{
		Game = 1,
		Waiting,
		Free,
		Extra,
		Infinite,
		WaitingForChange
	}
}
