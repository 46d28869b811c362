/*
 * Byte-backed quest kinds, from QuickMatching at 1 to All at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum QuestType : byte
	{
		QuickMatching = 1,
		RankMatching,
		Dungeon,
		All
	}
}
