/*
 * Byte-backed respawn causes: Dead is 0 and NotDead is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum RespawnFactorType : byte
	{
		Dead,
		NotDead
	}
}
