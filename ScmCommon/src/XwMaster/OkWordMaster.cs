/*
 * Loads OK word rows through the base reader and keeps their names in a flat array exposed as
 * Words.
 */
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class OkWordMaster : ScmMaster<OkWordMasterData>
    {
		/** Singleton object. */
        private static readonly OkWordMaster instance = new OkWordMaster();

        /** Get an instance of this master. */
        public static OkWordMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_ok_words.csv"; } }

        public string[] Words { get { return words; } }
        /// <summary>
        /// Starts as an empty array so that Words is never null before the first read.
        /// </summary>
        string[] words = new string[0];

        private OkWordMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, OkWordMasterData> createMasterData()
        {
            return new Dictionary<int, OkWordMasterData>();
        }


        /// <summary>
        /// Rebuilds the array only after a successful base read, filling it in the dictionary's
        /// enumeration order; on failure the previous array stays in place.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            if (base.ReadMasterData(filePath))
            {
                words = new string[masterData.Count];
                int i = 0;
                foreach (var item in masterData.Values)
                {
                    words[i] = item.Name;
                    i++;
                }

                return true;
            }

            return false;
        }
    }
}
