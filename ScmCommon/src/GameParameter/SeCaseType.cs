/*
 * Byte-backed cases: Walk 0, Landing 1 and Down 2.
 */
namespace Scm.Common.GameParameter
{
	public enum SeCaseType : byte
	{
		Walk,
		Landing,
		Down
	}
}
