/*
 * Byte-backed login outcomes, from Success at 0 to NeedWait at 7.
 */
namespace Scm.Common.GameParameter
{
	public enum LoginResult : byte
	{
		Success,
		Fail,
		ServerFull,
		AuthFail,
		VersionMismatch,
		Maintenance,
		XFail,
		NeedWait
	}
}
