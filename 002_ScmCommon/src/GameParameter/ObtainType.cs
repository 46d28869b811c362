namespace Scm.Common.GameParameter
{
	/// <summary>
	/// InitialOrRandomize = 1, Randomize = 2, ShopSell = 3.
	/// </summary>
	public enum ObtainType : byte
	{
		InitialOrRandomize = 1,
		Randomize,
		ShopSell
	}
}
