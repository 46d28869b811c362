namespace Scm.Common.Master
{
    /// <summary>
    /// 別名助詞のマスターデータ.
    /// </summary>
    public sealed class AliasParticleMaster : ScmMaster<AliasParticleMasterData>
    {
        /// <summary>
        /// Number of alias particle rows currently loaded; zero before any read or after a failed
        /// one.
        /// </summary>
        public int Count
        {
            get
            {
                return masterData.Count;
            }
        }

        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private AliasParticleMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly AliasParticleMaster instance =
            new AliasParticleMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static AliasParticleMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "alias_particles.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, AliasParticleMasterData> createMasterData()
        {
            // Keyed by alias particle ID.
            return new System.Collections.Generic.Dictionary<int, AliasParticleMasterData>();
        }
    }
}
