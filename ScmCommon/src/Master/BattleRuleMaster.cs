namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about battle rules.
    /// </summary>
    public sealed class BattleRuleMaster : ScmMaster<BattleRuleMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private BattleRuleMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly BattleRuleMaster instance =
            new BattleRuleMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static BattleRuleMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "battle_rules.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, BattleRuleMasterData> createMasterData()
        {
            // Holds one entry per battle rule ID; only the base class lookups are available.
            return new System.Collections.Generic.Dictionary<int, BattleRuleMasterData>();
        }
    }
}
