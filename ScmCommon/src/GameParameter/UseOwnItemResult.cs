/*
 * Byte-backed item-use outcomes: Ok 0, Fail 1, OwnCharacterFull 2.
 */
namespace Scm.Common.GameParameter
{
	public enum UseOwnItemResult : byte
	{
		Ok,
		Fail,
		OwnCharacterFull
	}
}
