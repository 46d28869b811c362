/*
 * Byte-backed outcomes for adding a powerup slot: Success 0, Fail 1, NoItem 2.
 */
namespace Scm.Common.GameParameter
{
	public enum AddPowerupSlotResult : byte
	{
		Success,
		Fail,
		NoItem
	}
}
