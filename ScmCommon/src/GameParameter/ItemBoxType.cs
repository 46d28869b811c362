/*
 * Byte-backed item box kinds: Default is 0 and Account is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum ItemBoxType : byte
	{
		Default,
		Account
	}
}
