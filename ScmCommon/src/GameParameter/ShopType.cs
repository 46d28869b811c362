/*
 * Byte-backed shop kinds, from Limited at 1 to Package at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum ShopType : byte
	{
		Limited = 1,
		Character,
		Avatar,
		Coin,
		Package
	}
}
