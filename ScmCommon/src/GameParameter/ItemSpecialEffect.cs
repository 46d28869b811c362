/*
 * Byte-backed special item effects: None 0, ClearSkillCD 1, ClearCharaCD 2.
 */
namespace Scm.Common.GameParameter
{
	public enum ItemSpecialEffect : byte
	{
		None = 0,
		ClearSkillCD = 1,
		ClearCharaCD = 2
	}
}
