namespace Scm.Common.Master
{
    /// <summary>
    /// 別名の固有名詞マスターデータ.
    /// </summary>
    public sealed class AliasWordMaster : ScmMaster<AliasWordMasterData>
    {
        /// <summary>
        /// Number of alias word rows currently loaded; zero before any read or after a failed one.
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
        private AliasWordMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly AliasWordMaster instance =
            new AliasWordMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static AliasWordMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "alias_words.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, AliasWordMasterData> createMasterData()
        {
            // Keyed by alias word ID.
            return new System.Collections.Generic.Dictionary<int, AliasWordMasterData>();
        }
    }
}
