/*
 * Contract for objects that build a packet dictionary keyed by byte, the same width as the
 * byte-backed code enums.
 */
using System.Collections.Generic;
namespace Scm.Common.Packet
{
	public interface IParameterBase
	{
		Dictionary<byte, object> GetPacket();
	}
}
