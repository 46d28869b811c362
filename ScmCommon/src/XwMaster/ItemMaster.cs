using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// Master of item rows keyed by ID.
    /// </summary>
    public sealed class ItemMaster : ScmMaster<ItemMasterData>
    {
		/** Singleton object. */
        private static readonly ItemMaster instance = new ItemMaster();

        /** Get an instance of this master. */
        public static ItemMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_items.csv"; } }


        private ItemMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, ItemMasterData> createMasterData()
        {
            return new Dictionary<int, ItemMasterData>();
        }


        /// <summary>
        /// Checks only the item IDs from the last read.
        /// </summary>
        public bool IsValidId(int id)
        {
            return masterData.ContainsKey(id);
        }
    }
}
