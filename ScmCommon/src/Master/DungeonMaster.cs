/*
 * Loads dungeon rows and indexes them by BattleFieldID, so battle field IDs can be tested for
 * being dungeons and mapped to their dungeon data.
 */
using System.Collections.Generic;


namespace Scm.Common.Master
{
    public class DungeonMaster : ScmMaster<DungeonMasterData>
    {
        public override string Filename
        {
            get { return "dungeons.csv"; }
        }

        static readonly DungeonMaster instance = new DungeonMaster();

        public static DungeonMaster Instance
        {
            get { return instance; }
        }

        private DungeonMaster()
        {
        }

        /// <summary>
        /// Keyed by BattleFieldID; empty until the first successful read.
        /// </summary>
        Dictionary<int, DungeonMasterData> _dungeonList = new Dictionary<int, DungeonMasterData>();

        /// <summary>
        /// Returns false for every battle field before any read.
        /// </summary>
        public bool IsDungeon(int battleFieldId)
        {
            return _dungeonList.ContainsKey(battleFieldId);
        }

        public DungeonMasterData GetByBattleFieldId(int battleFieldId)
        {
            DungeonMasterData dungeonData;
            _dungeonList.TryGetValue(battleFieldId, out dungeonData);
            // Returns null when the battle field is not a dungeon.
            return dungeonData;
        }

        protected override Dictionary<int, DungeonMasterData> createMasterData()
        {
            return new Dictionary<int, DungeonMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
                return false;

            _dungeonList.Clear();
            foreach (var kv in masterData)
            {
                // Add throws on a duplicate BattleFieldID and leaves the table partly rebuilt.
                _dungeonList.Add(kv.Value.BattleFieldID, kv.Value);
            }

            return true;
        }

        /// <summary>
        /// Returns the live value collection of masterData, which reflects later reads and is not a
        /// copy.
        /// </summary>
        public IEnumerable<DungeonMasterData> GetDungeonList()
        {
            return masterData.Values;
        }

    }
}
