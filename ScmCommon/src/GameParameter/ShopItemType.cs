/*
 * Byte-backed shop item kinds, from Character at 1 to CostCoin at 7.
 */
namespace Scm.Common.GameParameter
{
	public enum ShopItemType : byte
	{
		Character = 1,
		Avatar,
		Gold,
		Energy,
		Ticket,
		Wallpaper,
		CostCoin
	}
}
