/*
 * Holds character rows keyed by ID in one shared instance, uses the inherited loading, and exposes
 * how many rows there are and a list of them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    public sealed class CharaMaster : ScmMaster<CharaMasterData>
    {
        public override string Filename
        {
            get
            {
                return "characters.csv";
            }
        }

        public static CharaMaster Instance
        {
            get { return instance; }
        }

        public int Count
        {
            get { return masterData.Count; }
        }

        private CharaMaster() { }

        private static readonly CharaMaster instance = new CharaMaster();

        protected override Dictionary<int, CharaMasterData> createMasterData()
        {
            return new Dictionary<int, CharaMasterData>();
        }

        public List<CharaMasterData> GetCharaMasterDataList()
        {
            // ToList copies the values into a new list in the dictionary's enumeration order,
            // which is not sorted by ID.
            return masterData.Values.ToList();
        }
    }
}
