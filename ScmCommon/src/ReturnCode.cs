/*
 * Int-backed return codes with explicit values: Ok 0 and Fatal 1, then one group at 51 to 54 and
 * another at 100 to 110.
 */
namespace Scm.Common
{
	public enum ReturnCode
	{
		Ok = 0,
		Fatal = 1,
		ParameterOutOfRange = 51,
		OperationNotSupported = 52,
		InvalidOperationParameter = 53,
		InvalidOperation = 54,
		NotFound = 100,
		CannotEnter = 101,
		ColdDown = 102,
		OperationInProgress = 103,
		Expired = 104,
		Overflow = 105,
		Database = 106,
		InBattle = 107,
		InMatching = 108,
		InvalidStatus = 109,
		InsufficientPrivileges = 110
	}
}
