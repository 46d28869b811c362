/*
 * Byte-backed server states: Ready 0, Maintenance 1, ReEntry 2.
 */
namespace Scm.Common.GameParameter
{
	public enum ServerStatus : byte
	{
		Ready,
		Maintenance,
		ReEntry
	}
}
