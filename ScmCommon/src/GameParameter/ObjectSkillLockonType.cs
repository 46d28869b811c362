/*
 * Byte-backed lock-on modes: Lockon 1, NoLock 2, Both 3.
 */
namespace Scm.Common.GameParameter
{
	public enum ObjectSkillLockonType : byte
	{
		Lockon = 1,
		NoLock,
		Both
	}
}
