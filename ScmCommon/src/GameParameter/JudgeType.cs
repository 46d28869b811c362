/*
 * Byte-backed match judgments, from Unknown at 0 to CompleteWinnerBlue at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum JudgeType : byte
	{
		Unknown,
		WinnerRed,
		WinnerBlue,
		Draw,
		CompleteWinnerRed,
		CompleteWinnerBlue
	}
}
