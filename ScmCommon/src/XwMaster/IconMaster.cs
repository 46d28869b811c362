using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// Master of icon rows keyed by ID; reading and lookup come entirely from the base class.
    /// </summary>
    public sealed class IconMaster : ScmMaster<IconMasterData>
    {
		/** Singleton object. */
        private static readonly IconMaster instance = new IconMaster();

        /** Get an instance of this master. */
        public static IconMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_icons.csv"; } }


        private IconMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, IconMasterData> createMasterData()
        {
            return new Dictionary<int, IconMasterData>();
        }
    }
}
