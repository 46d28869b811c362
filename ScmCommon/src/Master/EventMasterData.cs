/*
 * Builds one event row holding only the integer ID from cell 0 of a master CSV line, ignoring any
 * later cells. A non-numeric ID becomes 0. A row with no cells is rethrown with Empty in the
 * message instead of its first cell.
 */
namespace Scm.Common.Master
{
	/// <summary>
	/// One event row, keyed by its ID.
	/// </summary>
	public class EventMasterData : IScmMasterData
	{
		private readonly int id;

		private enum Column : byte
		{
			Id,
		}

		public int ID { get { return id; } }

		public EventMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " EventMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " EventMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " EventMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " EventMasterData : Empty", ex );
			}
		}
	}
}
