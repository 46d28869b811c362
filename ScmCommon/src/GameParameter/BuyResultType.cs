/*
 * Byte-backed purchase outcomes numbered from Success at 1 to NotStockItemEmpty at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum BuyResultType : byte
	{
		Success = 1,
		Failure,
		NotMoney,
		NotStockItemEmpty
	}
}
