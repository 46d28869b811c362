/*
 * Minimal read-only master record that exposes only an int ID.
 */
namespace Scm.Common.Master
{
	public interface IScmMasterData
	{
		int ID
		{
			get;
		}
	}
}
