using System.IO;

namespace ScmCommon.Tests
{
	/// <summary>
	/// Writes master CSV files in the form that Utility.ConvertCSVToDictionary reads: a row a line,
	/// cells split at commas.
	/// </summary>
	static class Csv
	{
		public static string Write( params string[] rows )
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines( path, rows );
			return path;
		}
	}
}
