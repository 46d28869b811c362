/*
 * Byte-backed score kinds: QuickMatching is 0 and Ranking is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum ScoreType : byte
	{
		QuickMatching,
		Ranking
	}
}
