/*
 * Byte-backed skill kinds: Normal 0, Avoid 1, Guard 2, BackStep 3.
 */
namespace Scm.Common.GameParameter
{
	public enum SkillType : byte
	{
		Normal,
		Avoid,
		Guard,
		BackStep
	}
}
