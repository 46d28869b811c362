namespace Scm.Common.GameParameter
{
	/// <summary>
	/// The language that text masters answer in; sent as a byte in AuthReq and LoginReq.
	/// </summary>
	public enum Language : byte
	{
		ChineseSimplified,
		English,
		ChineseTraditional
	}
}
