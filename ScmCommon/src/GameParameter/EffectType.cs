/*
 * Int-backed hit effects with explicit values, from None at 0 to Down at 8.
 */
namespace Scm.Common.GameParameter
{
	public enum EffectType
	{
		None = 0,
		SuperArmor = 1,
		Guard = 2,
		FalterMicro = 3,
		FalterSmall = 4,
		FalterMedium = 5,
		FalterLarge = 6,
		Dizzy = 7,
		Down = 8
	}
}
