/*
 * Byte-backed reward kinds numbered implicitly from CharacterPiece at 1 to ExpAvatar at 19, with
 * Gold at 12.
 */
namespace Scm.Common.GameParameter
{
	public enum RewardType : byte
	{
		CharacterPiece = 1,
		AvatarPiece,
		Avatar,
		Voice,
		Story,
		BitCoin,
		VoiceSystem,
		StorySystem,
		AvatarSystem,
		DailyQuestSystem,
		RankSystem,
		Gold,
		Coin,
		Character,
		Exp,
		Energy,
		Wallpaper,
		ExpCharacter,
		ExpAvatar
	}
}
