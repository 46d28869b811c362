/*
 * Byte-backed shop tags from None at 0 to New at 15, with Off1 to Off9 taking 5 to 13.
 */
namespace Scm.Common.GameParameter
{
	public enum ShopItemTag : byte
	{
		None,
		Hot,
		Light,
		Special,
		Trial,
		Off1,
		Off2,
		Off3,
		Off4,
		Off5,
		Off6,
		Off7,
		Off8,
		Off9,
		Rare,
		New
	}
}
