/*
 * Byte-backed mail lock outcomes: Success 0, Fail 1, LockLimitOver 2.
 */
namespace Scm.Common.GameParameter
{
	public enum MailLockResult : byte
	{
		Success,
		Fail,
		LockLimitOver
	}
}
