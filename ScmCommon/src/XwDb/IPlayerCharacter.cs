/*
 * Exposes a player character's base stats and rank as get-only integers.
 */
namespace Scm.Common.XwDb {
	public interface IPlayerCharacter {
		int BaseHitPoint {get; }
		int BaseAttack {get; }
		int BaseExtra { get; }
		int BaseDefense { get; }
		int Rank { get; }
	}
}
