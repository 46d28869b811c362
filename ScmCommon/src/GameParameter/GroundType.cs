/*
 * Byte-backed ground kinds; the only member is Default, at 0.
 */
namespace Scm.Common.GameParameter
{
	public enum GroundType : byte
	{
		Default = 0
	}
}
