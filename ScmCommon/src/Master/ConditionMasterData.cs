/*
 * Builds one condition row holding only the integer ID from cell 0 of a master CSV line; later
 * cells are ignored and a non-numeric ID becomes 0. An empty row is rethrown with Empty in the
 * message; any other short row names its first cell.
 */
namespace Scm.Common.Master
{
	/// <summary>
	/// One condition row, keyed by its ID.
	/// </summary>
	public class ConditionMasterData : IScmMasterData
	{
		private readonly int id;

		private enum Column : byte
		{
			Id,
		}

		public int ID { get { return id; } }

		public ConditionMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " ConditionMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " ConditionMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " ConditionMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " ConditionMasterData : Empty", ex );
			}
		}
	}
}
