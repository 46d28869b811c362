/*
 * Byte-backed postures: Normal 0, Guard 1, BlowOff 2, Down 3.
 */
namespace Scm.Common.GameParameter
{
	public enum PostureType : byte
	{
		Normal,
		Guard,
		BlowOff,
		Down
	}
}
