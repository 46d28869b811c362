using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// Implementation of the item information master.
	/// </summary>
	/// <seealso cref="ScmMaster{T}"/>
	public sealed class ItemInfoMaster : ScmMaster<ItemInfoMasterData>
	{
		/// <summary>
		/// Created once when the type is first used; the private constructor makes this the only
		/// instance, so all callers share one item information table.
		/// </summary>
		private static readonly ItemInfoMaster instance = new ItemInfoMaster();

		/// <summary>
		/// Gets the master file name.
		/// </summary>
		/// <value>
		/// A string that indicates the master file name.
		/// </value>
		/// <remarks>
		/// This property returns "item_infos.csv".
		/// </remarks>
		public override string Filename
		{
			get
			{
				return "item_infos.csv";
			}
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The singleton instance of this class.
		/// </value>
		public static ItemInfoMaster Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Prevents a default instance of the <see cref="ItemInfoMaster"/> class from being created.
		/// </summary>
		private ItemInfoMaster()
		{
		}

		/// <summary>
		/// Creates the master dictionary.
		/// </summary>
		/// <returns>
		/// A new dictionary instance for this master.
		/// </returns>
		/// <seealso cref="ScmMaster{T}.createMasterData"/>
		protected override Dictionary<int, ItemInfoMasterData> createMasterData()
		{
			// Supplies the empty table that the base class fills when the file is read; each call
			// returns a fresh dictionary.
			return new Dictionary<int, ItemInfoMasterData>();
		}
	}
}
