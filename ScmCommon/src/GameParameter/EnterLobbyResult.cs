/*
 * Byte-backed lobby-entry outcomes: Success 0, Fatal 1, LobbyFull 2, InMatching 3.
 */
namespace Scm.Common.GameParameter
{
	public enum EnterLobbyResult : byte
	{
		Success,
		Fatal,
		LobbyFull,
		InMatching
	}
}
