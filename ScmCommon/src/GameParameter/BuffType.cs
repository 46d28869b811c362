/*
 * Byte-backed buff kinds with None at 0; the values are implicit, so EventDefDown is 28 and any
 * insertion shifts all later values.
 */
namespace Scm.Common.GameParameter
{
	public enum BuffType : byte
	{
		None,
		PARALYZE,
		PANIC,
		STAMPEDE,
		SHOCK,
		FORBIDDEN,
		STAY,
		SEAL,
		Cocytus,
		ConFuoco,
		AuraBurst,
		Burning,
		Fragile,
		MagicalOverload,
		Regeneration,
		Cringe,
		Obedience,
		Blindness,
		ABSOLUTEGUARD,
		MournClad,
		Disappear,
		Miasma,
		PinoDrop,
		DedicateHeart,
		Accel,
		EventAtkUp,
		EventAtkDown,
		EventDefUp,
		EventDefDown
	}
}
