/*
 * Byte-backed powerup outcomes numbered from Good at 1 to Fail at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum PowerupResult : byte
	{
		Good = 1,
		BigSuccess,
		SuperSuccess,
		Fail
	}
}
