namespace Scm.Common.GameParameter
{
	/// <summary>
	/// Disable = 0 (row switched off), InitialOrRandomize = 1, Randomize = 2, ShopSell = 3.
	/// </summary>
	public enum ObtainType : byte
	{
		Disable = 0,
		InitialOrRandomize = 1,
		Randomize,
		ShopSell
	}
}
