/*
 * Byte-backed ranking periods numbered from Daily at 1 to LastMonth at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum RankingPeriodType : byte
	{
		Daily = 1,
		Weekly,
		LastWeek,
		Monthly,
		LastMonth
	}
}
