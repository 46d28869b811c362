namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about affiliation forces.
    /// </summary>
    public sealed class AffiliationForceMaster : ScmMaster<AffiliationForceMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private AffiliationForceMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly AffiliationForceMaster instance =
            new AffiliationForceMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static AffiliationForceMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "affiliation_forces.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, AffiliationForceMasterData> createMasterData()
        {
            // Keyed by affiliation force ID; only the base class lookups are available.
            return new System.Collections.Generic.Dictionary<int, AffiliationForceMasterData>();
        }
    }
}
