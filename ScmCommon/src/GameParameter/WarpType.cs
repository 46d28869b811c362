/*
 * Int-backed movement kinds with explicit values, from Warp at 0 to Respawn at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum WarpType
	{
		Warp = 0,
		Jump = 1,
		Wire = 2,
		Capture = 3,
		Respawn = 4
	}
}
