/*
 * Byte-backed environment kinds: Any 0, Personal 1, Develop 2, BetaTest 3.
 */
namespace Scm.Common.GameParameter
{
	public enum EnvironmentType : byte
	{
		Any,
		Personal,
		Develop,
		BetaTest
	}
}
