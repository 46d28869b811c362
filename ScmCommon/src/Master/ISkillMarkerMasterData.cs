/*
 * Read-only skill marker record tied to a skill bullet ID; it gives marker files as an array and
 * as single, red and blue names, and its size per axis and as an array.
 */
namespace Scm.Common.Master
{
	public interface ISkillMarkerMasterData
	{
		int ID
		{
			get;
		}

		string Name
		{
			get;
		}

		int SkillBulletID
		{
			get;
		}

		string[] Files
		{
			get;
		}

		string File
		{
			get;
		}

		string FileRed
		{
			get;
		}

		string FileBlue
		{
			get;
		}

		float SizeX
		{
			get;
		}

		float SizeY
		{
			get;
		}

		float SizeZ
		{
			get;
		}

		float[] Size
		{
			get;
		}
	}

}
