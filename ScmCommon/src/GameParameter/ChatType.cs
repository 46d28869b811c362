/*
 * Byte-backed chat channels, from Say at 0 to System at 10.
 */
namespace Scm.Common.GameParameter
{
	public enum ChatType : byte
	{
		Say,
		Guild,
		Team,
		Whisper,
		Shout,
		AdminYell,
		AdminGuild,
		AdminTeam,
		AdminWhisper,
		AdminShout,
		System
	}
}
