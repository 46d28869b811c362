/*
 * Daily quest rows are held in one eagerly created shared instance whose int-keyed dictionary
 * comes from createMasterData. Filename names the CSV the base class loads. Both ID lookups scan
 * every row for the first with a matching QuestType.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    /// <summary>デイリークエストマスター</summary>
    public sealed class DailyQuestMaster : ScmMaster<DailyQuestMasterData>
    {
        public override string Filename
        {
            get
            {
                return "daily_quests.csv";
            }
        }

        /// <summary>
        /// The private constructor below makes this field the only instance, built when the class
        /// is first used.
        /// </summary>
        private static readonly DailyQuestMaster instance = new DailyQuestMaster();

        public static DailyQuestMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>デイリークエストの一覧</summary>
        public IEnumerable<DailyQuestMasterData> DailyQuests
        {
            get
            {
                return this.masterData.Values;
            }
        }

        /// <summary>全制覇報酬のクエストID</summary>
        public int DailyAllQuestID
        {
            get
            {
                // First throws InvalidOperationException when no row has QuestType.All. If several
                // rows share the type, the row returned follows the dictionary's enumeration
                // order.
                return this.masterData.First(x => x.Value.QuestType == Scm.Common.GameParameter.QuestType.All).Value.ID;
            }
        }

        public int GetQuestID(Scm.Common.GameParameter.QuestType questType)
        {
            // As with DailyAllQuestID, this throws when no row has questType and has no fallback
            // ID.
            return this.masterData.First(x => x.Value.QuestType == questType).Value.ID;
        }

        private DailyQuestMaster()
        {
        }

        protected override Dictionary<int, DailyQuestMasterData> createMasterData()
        {
            return new Dictionary<int, DailyQuestMasterData>();
        }
    }
}
