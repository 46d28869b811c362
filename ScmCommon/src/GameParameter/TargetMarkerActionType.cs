/*
 * Byte-backed marker actions: None 0, Attack 1, Defense 2.
 */
namespace Scm.Common.GameParameter
{
	public enum TargetMarkerActionType : byte
	{
		None,
		Attack,
		Defense
	}
}
