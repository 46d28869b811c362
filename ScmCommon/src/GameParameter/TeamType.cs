/*
 * Int-backed team sides: Unknown 0, Red 1, Blue 2.
 */
namespace Scm.Common.GameParameter
{
	public enum TeamType
	{
		Unknown,
		Red,
		Blue
	}
}
