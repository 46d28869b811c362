/*
 * Byte-backed target kinds from Self at 0 to Friend_Tower at 3, followed by Max at 4, the count of
 * the members before it.
 */
namespace Scm.Common.GameParameter
{
	public enum TargetType : byte
	{
		Self,
		Friend_Player,
		Friend_NPC,
		Friend_Tower,
		Max
	}
}
