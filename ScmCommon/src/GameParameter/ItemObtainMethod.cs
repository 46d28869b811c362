/*
 * Byte-backed item sources numbered from BattleReward at 1 to ShareReward at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum ItemObtainMethod : byte
	{
		BattleReward = 1,
		QuestReward,
		LoginReward,
		Shop,
		ShareReward
	}
}
