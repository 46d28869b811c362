/*
 * Byte-backed grade states with explicit values, from Normal at 0 to GradeDown at 7.
 */
namespace Scm.Common.GameParameter
{
	public enum PlayerGradeState : byte
	{
		Normal = 0,
		Occur = 1,
		Ongoing = 2,
		Up = 3,
		Down = 4,
		Fail = 5,
		GradeUp = 6,
		GradeDown = 7
	}
}
