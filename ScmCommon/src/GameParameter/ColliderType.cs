/*
 * Byte-backed collider shapes: Round is 1 and Rectangle is 2.
 */
namespace Scm.Common.GameParameter
{
	public enum ColliderType : byte
	{
		Round = 1,
		Rectangle
	}
}
