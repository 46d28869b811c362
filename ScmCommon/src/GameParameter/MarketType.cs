/*
 * Byte-backed market kinds; the only member is Unknown, at 0.
 */
namespace Scm.Common.GameParameter
{
	public enum MarketType : byte
	{
		Unknown = 0
	}
}
