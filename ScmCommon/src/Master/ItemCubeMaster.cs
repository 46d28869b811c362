using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// Implementation of the item cube master.
	/// </summary>
	/// <seealso cref="ScmMaster{T}"/>
	public sealed class ItemCubeMaster : ScmMaster<ItemCubeMasterData>
	{
		private static readonly ItemCubeMaster instance = new ItemCubeMaster();

		/// <summary>
		/// Secondary index from item information ID to cube entry, rebuilt from the base table on
		/// each successful read.
		/// </summary>
		private Dictionary<int, IItemMasterData> infoCubes = new Dictionary<int, IItemMasterData>();

		/// <summary>
		/// Gets the master file name.
		/// </summary>
		/// <value>
		/// A string that indicates the master file name.
		/// </value>
		/// <remarks>
		/// This property returns "item_cubes.csv".
		/// </remarks>
		public override string Filename
		{
			get
			{
				return "item_cubes.csv";
			}
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The singleton instance of this class.
		/// </value>
		public static ItemCubeMaster Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Prevents a default instance of the <see cref="ItemCubeMaster"/> class from being created.
		/// </summary>
		private ItemCubeMaster()
		{
		}

		/// <summary>
		/// Creates the master dictionary.
		/// </summary>
		/// <returns>
		/// A new dictionary instance for this master.
		/// </returns>
		/// <seealso cref="ScmMaster{T}.createMasterData"/>
		protected override Dictionary<int, ItemCubeMasterData> createMasterData()
		{
			return new Dictionary<int, ItemCubeMasterData>();
		}

		/// <summary>
		/// Reads the master data.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <returns>
		/// <c>true</c> if the master data successfully read; otherwise, <c>false</c>.
		/// </returns>
		/// <seealso cref="ScmMaster{T}.ReadMasterData"/>
		public override bool ReadMasterData(string filePath)
		{
			// Replaced before the base read, so if the read fails this index stays empty rather
			// than pointing at stale cubes.
			this.infoCubes = new Dictionary<int, IItemMasterData>();

			if ( !base.ReadMasterData(filePath) )
				return false;

			// Must run after the base read has filled masterData. Two cubes with the same
			// ItemInfoId make Add throw, and entries already added remain in the new index.
			foreach ( var data in this.masterData.Values )
				this.infoCubes.Add(data.ItemInfoId, data);

			return true;
		}

		/// <summary>
		/// Tries the get master data specified by item information ID.
		/// </summary>
		/// <param name="itemInfoId">The item information ID.</param>
		/// <param name="masterData">The data.</param>
		/// <returns>
		/// <c>true</c> if the data is found; otherwise, <c>false</c>.
		/// </returns>
		public bool TryGetMasterDataByItemInfoId(int itemInfoId, out IItemMasterData masterData)
		{
			// Returns false with a null result when no cube has this item information ID,
			// including after a failed read.
			if ( this.infoCubes.TryGetValue(itemInfoId, out masterData) )
				return true;

			masterData = null;
			return false;
		}
	}
}
