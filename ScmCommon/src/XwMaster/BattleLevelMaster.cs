namespace Scm.Common.XwMaster
{
    /// <summary>
    /// Class of master data management about battle level.
    /// </summary>
    public sealed class BattleLevelMaster : Master.ScmMaster<BattleLevelMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private BattleLevelMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly BattleLevelMaster instance =
            new BattleLevelMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static BattleLevelMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "xw_battle_levels.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, BattleLevelMasterData> createMasterData()
        {
            return new System.Collections.Generic.Dictionary<int, BattleLevelMasterData>();
        }
        /// <summary>
        /// Keyed by Experience and kept in ascending order so GetLevelByExp can search for the
        /// highest threshold not above a given exp.
        /// </summary>
        System.Collections.Generic.SortedList<int, BattleLevelMasterData> levelTable
         = new System.Collections.Generic.SortedList<int, BattleLevelMasterData>();

        /// <summary>
        /// Read a csv file that contains master datas and convert to master datas.
        /// </summary>
        /// <param name="filePath"> csv file's path. </param>
        /// <returns>
        /// If success, return true.
        /// otherwise return false. 
        /// </returns>
        public override bool ReadMasterData(string filePath)
        {
            // A fresh dictionary on every read means rows from an earlier load never survive into
            // a reload.
            masterData = createMasterData();

            masterData.Clear();
            // Cleared along with masterData so the two tables always describe the same set of
            // rows.
            this.levelTable.Clear();

            System.Collections.Generic.Dictionary<int, string[]> datas = null;
            if (Utility.ConvertCSVToDictionary(filePath, out datas))
            {
                foreach (string[] record in datas.Values)
                {
                    var data = new BattleLevelMasterData(record);
                    try
                    {
                        // Adding to masterData first means a duplicate BattleLevel throws before
                        // levelTable is touched, but a duplicate Experience throws after
                        // masterData already holds the row.
                        masterData.Add(data.BattleLevel, data);
                        this.levelTable.Add(data.Experience, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        // Both a duplicate BattleLevel and a duplicate Experience land here,
                        // though the message names only BattleLevel.
                        throw new System.ArgumentException(
                            typeof(BattleLevelMasterData) + " Key(BattleLevel) overlaps."
                            + data.BattleLevel, e);
                    }
                }// next
                return true;
            }
            // On a failed conversion both tables are left empty rather than holding the previous
            // load.
            return false;
        }

        /// <summary>
        /// If found battle level data in master data that match battle level, return it and true.
        /// </summary>
        /// <param name="battleLevel"> battle level. </param>
        /// <param name="data"> return battle level data struct. </param>
        /// <returns> 
        /// If success, return battle level data true.
        /// otherwise return null and false.
        /// </returns>
        public bool TryGetMasterDataByBattleLevel(int battleLevel, out BattleLevelMasterData data)
        {
            if (masterData.TryGetValue(battleLevel, out data))
            {
                return true;
            }
            // Set to null explicitly so callers get null rather than whatever TryGetValue left on
            // a miss.
            data = null;
            return false;
        }

        /// <summary>
        /// Maps an exp total to the level of the row with the largest Experience not above it; with
        /// rows at 0, 100 and 250, an exp of 180 gives the level of the 100 row.
        /// </summary>
        public int GetLevelByExp(int exp)
        {
            var index = Utility.FindFirstIndexLessThanOrEqualTo(this.levelTable, exp);
            // Exp below the lowest threshold, or an empty table, falls back to level 1.
            if (index < 0)
            {
                // NOTE: 見つからなければ最小レベルとして返却.
                return 1;
            }
            // An index past the end is also treated as level 1 rather than clamped to the top
            // level.
            if (index >= this.levelTable.Count)
            {
                // NOTE: テーブル外の場合は1として返却
                return 1;
            }
            return this.levelTable.Values[index].BattleLevel;
        }
    }
}
