/*
 * Byte-backed quest categories: Daily 1, Event 2, Growth 4, All 255; 3 has no name.
 */
namespace Scm.Common.GameParameter
{
	public enum QuestCategory : byte
	{
		Daily = 1,
		Event,
		Growth = 4,
		All = byte.MaxValue
	}
}
