/*
 * Singleton master for battle_field_maps.csv that adds only the file name and the dictionary
 * factory; loading and lookup by ID come unchanged from ScmMaster.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public sealed class BattleFieldMapMaster : ScmMaster<BattleFieldMapMasterData>
    {
        #region instance

        private static readonly BattleFieldMapMaster instance = new BattleFieldMapMaster();

        public static BattleFieldMapMaster Instance { get { return instance; } }

        #endregion

        // ファイル名。
        public override string Filename { get { return "battle_field_maps.csv"; } }

        protected override Dictionary<int, BattleFieldMapMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldMapMasterData>();
        }
    }
}
