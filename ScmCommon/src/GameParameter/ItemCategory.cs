/*
 * Byte-backed item categories; the only member is Character, at 1.
 */
namespace Scm.Common.GameParameter
{
	public enum ItemCategory : byte
	{
		Character = 1
	}
}
