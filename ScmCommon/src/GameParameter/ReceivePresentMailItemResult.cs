/*
 * Byte-backed present-mail outcomes: Success 0, Fail 1, Expiration 2.
 */
namespace Scm.Common.GameParameter
{
	public enum ReceivePresentMailItemResult : byte
	{
		Success,
		Fail,
		Expiration
	}
}
