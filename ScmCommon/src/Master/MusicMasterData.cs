/*
 * Keeps a music row as an integer ID from column 0 and a name string from column 1.
 */
namespace Scm.Common.Master
{
	public class MusicMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;

		private enum Column : byte
		{
			Id,
			Name,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }

		public MusicMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
			}
			catch( System.IndexOutOfRangeException ex )
			{
				// Any row with fewer than two fields reaches this handler. The first field is
				// quoted when present; otherwise the message ends with Empty.
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " MusicMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " MusicMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " MusicMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " MusicMasterData : Empty", ex );
			}
		}
	}
}
