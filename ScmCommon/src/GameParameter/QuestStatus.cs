/*
 * Byte-backed quest states, from Inactive at 0 to Confirmed at 3.
 */
namespace Scm.Common.GameParameter
{
	public enum QuestStatus : byte
	{
		Inactive,
		Active,
		Completed,
		Confirmed
	}
}
