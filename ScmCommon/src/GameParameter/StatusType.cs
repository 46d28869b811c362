/*
 * Int-backed status values with explicit numbers, from Normal at 0 to NotInArea at 4.
 */
namespace Scm.Common.GameParameter
{
	public enum StatusType
	{
		Normal = 0,
		Dead = 1,
		Invincible = 2,
		Transport = 3,
		NotInArea = 4
	}
}
