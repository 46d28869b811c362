/*
 * Byte-backed character ownership kinds: Own is 1 and Rental is 2.
 */
namespace Scm.Common.GameParameter
{
	public enum CharacterOwnershipType : byte
	{
		Own = 1,
		Rental
	}
}
