/*
 * Int-backed entrant kinds from Unknown at 0 to Max at 23; the [Obsolete] members still hold their
 * numbers, so FieldPortal stays at 15 and Barrier at 19.
 */
using System;
namespace Scm.Common.GameParameter
{
	public enum EntrantType
	{
		Unknown,
		Pc,
		Npc,
		MainTower,
		SubTower,
		Jump,
		Tank,
		Item,
		Wall,
		Start,
		Respawn,
		Mob,
		Transporter,
		MiniNpc,
		[Obsolete]
		__not_uesd_Shop,
		FieldPortal,
		[Obsolete]
		__not_used_LobbyPortal,
		RankingPortal,
		[Obsolete]
		__not_used_CharaSelectPortal,
		Barrier,
		BulletObj,
		Hostage,
		ResidentArea,
		Max
	}
}
