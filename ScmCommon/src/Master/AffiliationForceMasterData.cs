/*
 * Builds an immutable affiliation-force record from one row of string fields: column 0 is parsed
 * as the integer ID and column 1 is kept as the name.
 */
namespace Scm.Common.Master
{
	public class AffiliationForceMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;

		protected enum Column : byte
		{
			Id,
			Name,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }

		public AffiliationForceMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
			}
			catch( System.IndexOutOfRangeException ex )
			{
				// A row with fewer than two fields ends up here. The rethrown error carries the
				// first field so the failing row can be found, or Empty when the array has no
				// fields.
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " AffiliationForceMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " AffiliationForceMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " AffiliationForceMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " AffiliationForceMasterData : Empty", ex );
			}
		}
	}
}
