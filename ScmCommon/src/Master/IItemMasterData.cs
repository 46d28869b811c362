/*
 * Read-only item record exposing an int ID and a name.
 */
namespace Scm.Common.Master
{
	public interface IItemMasterData
	{
		int ID
		{
			get;
		}

		string Name
		{
			get;
		}
	}

}
