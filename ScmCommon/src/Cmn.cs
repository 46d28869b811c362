namespace Scm.Common
{
	/// <summary>
	/// Constants shared by the masters.
	/// </summary>
	public static class Cmn
	{
		/// <summary>
		/// The total that the weights of a weighted master must add up to.
		/// </summary>
		public const int PERMYRIAD = 10000;
	}
}
