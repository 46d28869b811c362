/*
 * Byte-backed area kinds: Lobby is 0 and Field is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum AreaType : byte
	{
		Lobby,
		Field
	}
}
