/*
 * Singleton master for battle_field_rounds.csv that adds a per-field query returning that field's
 * rounds in Round order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    public sealed class BattleFieldRoundMaster : ScmMaster<BattleFieldRoundMasterData>
    {
        #region instance

        private static readonly BattleFieldRoundMaster instance = new BattleFieldRoundMaster();

        public static BattleFieldRoundMaster Instance { get { return instance; } }

        #endregion

        // ファイル名。
        public override string Filename { get { return "battle_field_rounds.csv"; } }

        protected override Dictionary<int, BattleFieldRoundMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldRoundMasterData>();
        }
        private BattleFieldRoundMaster() { }


        public List<BattleFieldRoundMasterData> GetMasterDataByFieldID(int fieldID)
        {
            List<BattleFieldRoundMasterData> list;

            if (masterData != null)
            {
                list = new List<BattleFieldRoundMasterData>();
                // Scans every row on each call. OrderBy is stable, so rows with the same Round
                // keep masterData's enumeration order. The list is built fresh, so callers may
                // change it freely.
                list.AddRange(masterData.Where((x) => x.Value.BattleFieldID == fieldID).OrderBy((x) => x.Value.Round).Select((x) => x.Value));
                return list;
            }

            // Null means ReadMasterData has never run; a loaded master with no matching rows
            // returns an empty list instead.
            return null;
        }
    }
}
