/*
 * Byte-backed authentication outcome, where Success is 0 and Fail is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum AuthResult : byte
	{
		Success,
		Fail
	}
}
