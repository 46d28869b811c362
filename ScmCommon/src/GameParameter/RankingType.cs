/*
 * Byte-backed ranking kinds: Score is 1 and Kill is 2.
 */
namespace Scm.Common.GameParameter
{
	public enum RankingType : byte
	{
		Score = 1,
		Kill
	}
}
