namespace Scm.Common.Master
{
	/// <summary>
	/// One colour of colors.csv, which a state effect names by its ColorId.
	/// </summary>
	public class ColorMasterData : IScmMasterData
	{
		private readonly int id;

		public static ColorMasterData Dummy { get { return dummyMasterData; } }

		private enum Column : byte
		{
			Id,
		}

		public int ID { get { return id; } }

		public ColorMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " ColorMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " ColorMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " ColorMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " ColorMasterData : Empty", ex );
			}
		}

		/// <summary>
		/// The shared row with ID 0 that ColorMaster hands back for an unknown colour ID.
		/// </summary>
		private ColorMasterData()
		{
			this.id = 0;
		}

		private static readonly ColorMasterData dummyMasterData = new ColorMasterData();
	}
}
