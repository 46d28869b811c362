/*
 * Byte-backed player-creation outcomes, from Success at 0 to DuplicateNameError at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum CreatePlayerResult : byte
	{
		Success,
		Fail,
		Over,
		NgWordError,
		DuplicateNameError
	}
}
