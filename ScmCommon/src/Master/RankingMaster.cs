using System.Linq;

namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about Ranking.
    /// </summary>
    public sealed class RankingMaster : ScmMaster<RankingMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private RankingMaster()
        {

        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly RankingMaster instance =
            new RankingMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static RankingMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "rankings.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, RankingMasterData> createMasterData()
        {
            // Keyed by the ID that the base class reads from each CSV row.
            return new System.Collections.Generic.Dictionary<int, RankingMasterData>();
        }

        /// <summary>
        /// MasterData list.
        /// </summary>
        public System.Collections.Generic.List<RankingMasterData> List { get { return masterData.Values.ToList(); } }
    }
}
