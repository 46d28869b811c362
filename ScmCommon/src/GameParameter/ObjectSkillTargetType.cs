/*
 * Byte-backed skill target kinds, from EnemyPc at 1 to All at 5.
 */
namespace Scm.Common.GameParameter
{
	public enum ObjectSkillTargetType : byte
	{
		EnemyPc = 1,
		Enemy,
		FriendPc,
		Friend,
		All
	}
}
