namespace Scm.Common.Master
{    
    /// <summary>
    /// Class of master data management about character button set.
    /// </summary>
    public sealed class CharaButtonSetMaster : ScmMaster<CharaButtonSetMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private CharaButtonSetMaster()
        {

        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly CharaButtonSetMaster instance =
            new CharaButtonSetMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static CharaButtonSetMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "character_button_sets.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, CharaButtonSetMasterData> createMasterData()
        {
            // Keyed by character button set ID.
            return new System.Collections.Generic.Dictionary<int, CharaButtonSetMasterData>();
        }

        /// <summary>
        /// If found master data in master data that match key, return it and true.
        /// </summary>
        /// <param name="id">   master data id. </param>
        /// <param name="data"> return master data struct. </param>
        /// <returns> 
        /// If success, return master data true.
        /// otherwise return dummy and false.
        /// </returns>
        public override bool TryGetMasterData(int id, out CharaButtonSetMasterData data)
        {
            if (base.TryGetMasterData(id, out data))
            {
                return true;
            }
            // The same Dummy instance is returned for every missing set ID.
            data = CharaButtonSetMasterData.Dummy;
            return false;
        }
    }
}
