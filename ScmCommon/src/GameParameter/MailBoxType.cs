/*
 * Byte-backed mailbox kinds: Admin is 0 and Present is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum MailBoxType : byte
	{
		Admin,
		Present
	}
}
