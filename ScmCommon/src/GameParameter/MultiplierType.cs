/*
 * Byte-backed multiplier kinds: One 1, KillCount 2, Percent 3.
 */
namespace Scm.Common.GameParameter
{
	public enum MultiplierType : byte
	{
		One = 1,
		KillCount,
		Percent
	}
}
