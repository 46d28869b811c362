/*
 * Byte-backed player display states with explicit values, from None at 0 to FriendWanted at 8.
 */
namespace Scm.Common.GameParameter
{
	public enum PlayerDisplayState : byte
	{
		None = 0,
		Busy = 1,
		BattleEntry = 2,
		AwayFromDevice = 3,
		SinglePlay = 4,
		InviteToParty = 5,
		InviteToGuild = 6,
		TradePlease = 7,
		FriendWanted = 8
	}
}
