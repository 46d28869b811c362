/*
 * Byte-backed platforms: Unknown 0, Other 1, Android 2, Ios 3.
 */
namespace Scm.Common.GameParameter
{
	public enum PlatformType : byte
	{
		Unknown,
		Other,
		Android,
		Ios
	}
}
