/*
 * Byte-backed matching requests: Entry is 0 and Cancel is 1.
 */
namespace Scm.Common.GameParameter
{
	public enum MatchingRequestType : byte
	{
		Entry,
		Cancel
	}
}
