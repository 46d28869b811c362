/*
 * Builds one item cube row from cells 0 to 2 of a master CSV line: an integer ID, the name as
 * written and the item information ID. Non-numeric IDs become 0. A short row is rethrown naming
 * its first cell.
 */
namespace Scm.Common.Master
{
	/// <summary>
	/// One item cube: its name and the item information it belongs to.
	/// </summary>
	public class ItemCubeMasterData : IScmMasterData, IItemMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly int itemInfoId;

		private enum Column : byte
		{
			Id,
			Name,
			ItemInfoId,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public int ItemInfoId { get { return itemInfoId; } }

		public ItemCubeMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				// The name is kept untrimmed. Utility.ConvertCSVToDictionary splits at every
				// comma, so a name holding a comma moves part of itself into the ItemInfoId cell,
				// which then parses to 0.
				this.name = masterData[ (byte)Column.Name ];
				this.itemInfoId = Utility.TryParseInt( masterData[ (byte)Column.ItemInfoId ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " ItemCubeMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " ItemCubeMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " ItemCubeMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " ItemCubeMasterData : Empty", ex );
			}
		}
	}
}
