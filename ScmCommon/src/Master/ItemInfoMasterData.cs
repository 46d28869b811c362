/*
 * Builds one item information row holding only the integer ID from cell 0 of a master CSV line;
 * any later cells are ignored. A non-numeric ID becomes 0. A short row is rethrown naming its
 * first cell, or Empty when it has none.
 */
namespace Scm.Common.Master
{
	/// <summary>
	/// One item information row, keyed by its ID.
	/// </summary>
	public class ItemInfoMasterData : IScmMasterData
	{
		private readonly int id;

		private enum Column : byte
		{
			Id,
		}

		public int ID { get { return id; } }

		public ItemInfoMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " ItemInfoMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " ItemInfoMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " ItemInfoMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " ItemInfoMasterData : Empty", ex );
			}
		}
	}
}
