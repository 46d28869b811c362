using System.IO;

// The masters are singletons that every test class loads, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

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
