namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about character button.
    /// </summary>
    public sealed class CharaButtonMaster : ScmMaster<CharaButtonMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private CharaButtonMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly CharaButtonMaster instance =
            new CharaButtonMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static CharaButtonMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "character_buttons.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, CharaButtonMasterData> createMasterData()
        {
            // Keyed by character button ID.
            return new System.Collections.Generic.Dictionary<int, CharaButtonMasterData>();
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
        public override bool TryGetMasterData(int id, out CharaButtonMasterData data)
        {
            if (base.TryGetMasterData(id, out data))
            {
                return true;
            }
            // The same Dummy instance is returned for every miss.
            data = CharaButtonMasterData.Dummy;
            return false;
        }
    }
}
