/*
 * Holds an alias word row, reading the ID from column 0 and the word from column 1 by the
 * positions of the Column enum.
 */
namespace Scm.Common.Master
{
	public class AliasWordMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string word;

		/// <summary>
		/// Members map to column positions by declaration order, Id 0 and Word 1, so reordering
		/// them changes which field is read.
		/// </summary>
		protected enum Column : byte
		{
			Id,
			Word,
		}

		public int ID { get { return id; } }
		public string Word { get { return word; } }

		public AliasWordMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.word = masterData[ (byte)Column.Word ];
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " AliasWordMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " AliasWordMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " AliasWordMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " AliasWordMasterData : Empty", ex );
			}
		}
	}
}
