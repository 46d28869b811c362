/*
 * Byte-backed rarities, from None at 0 to LegendRare at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum RarityType : byte
	{
		None,
		Normal,
		Rare,
		SuperRare,
		UltraRare,
		LegendRare
	}
}
