/*
 * Wraps one alias-particle row: the integer ID comes from column 0 and the word text from column
 * 1, and both are fixed at construction.
 */
namespace Scm.Common.Master
{
	public class AliasParticleMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string word;

		protected enum Column : byte
		{
			Id,
			Word,
		}

		public int ID { get { return id; } }
		public string Word { get { return word; } }

		public AliasParticleMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.word = masterData[ (byte)Column.Word ];
			}
			catch( System.IndexOutOfRangeException ex )
			{
				// Rewraps the index error with the row's first field, or with Empty for a
				// zero-length array, and keeps the original as the inner exception. Any row with
				// fewer than two fields lands here.
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " AliasParticleMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " AliasParticleMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " AliasParticleMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " AliasParticleMasterData : Empty", ex );
			}
		}
	}
}
