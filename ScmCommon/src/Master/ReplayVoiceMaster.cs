/*
 * Replay voice rows are held in one shared, privately constructed instance and loaded from a CSV
 * by the base class. Rows for a character are found by filtering all rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    /// <summary>リプレイボイスマスター</summary>
    public class ReplayVoiceMaster : ScmMaster<ReplayVoiceMasterData>
    {
        public override string Filename
        {
            get
            {
                return "replay_voices.csv";
            }
        }

        private static readonly ReplayVoiceMaster instance = new ReplayVoiceMaster();

        public static ReplayVoiceMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private ReplayVoiceMaster()
        {
        }

        protected override Dictionary<int, ReplayVoiceMasterData> createMasterData()
        {
            return new Dictionary<int, ReplayVoiceMasterData>();
        }

        /// <summary>
        /// This does a linear scan over every row and returns a new list on each call. The list is
        /// empty when no row has the character id.
        /// </summary>
        public List<ReplayVoiceMasterData> GetMasterDataByCharacterId(int characterId)
        {
            return this.masterData.Values.Where(x => x.CharacterId == characterId).ToList();
        }
    }
}
