namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about combo praise.
    /// </summary>
    public class ComboPraiseMaster : ScmMaster<ComboPraiseMasterData>
    {
        /// <summary>
        /// Secondary index by Combo count, filled alongside masterData so a praise can be found
        /// from a combo total.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, ComboPraiseMasterData> praiseMasterData 
        = new System.Collections.Generic.Dictionary<int, ComboPraiseMasterData>();

        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private ComboPraiseMaster()
        {

        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly ComboPraiseMaster instance =
            new ComboPraiseMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static ComboPraiseMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "combo_praises.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, ComboPraiseMasterData> createMasterData()
        {
            return new System.Collections.Generic.Dictionary<int, ComboPraiseMasterData>();
        }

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
            // Both indexes are rebuilt from scratch on every read so no stale rows remain.
            masterData = createMasterData();

            masterData.Clear();
            this.praiseMasterData.Clear();

            System.Collections.Generic.Dictionary<int, string[]> datas = null;
            if (Utility.ConvertCSVToDictionary(filePath, out datas))
            {
                foreach (string[] record in datas.Values)
                {
                    var data = new ComboPraiseMasterData(record);
                    try
                    {
                        // Adding by ID first means a duplicate ID throws before the Combo index is
                        // touched, but a duplicate Combo throws after masterData already holds the
                        // row.
                        masterData.Add(data.ID, data);
                        this.praiseMasterData.Add(data.Combo, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        // Raised for a duplicate ID or a duplicate Combo value, though the message
                        // shows only the ID.
                        throw new System.ArgumentException(
                            typeof(ComboPraiseMasterData) + "Key overlaps."
                            + data.ID, e);
                    }
                }// next
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the praise with the highest Combo threshold at or below combo by stepping down one
        /// at a time; with thresholds 10 and 30, a combo of 25 gives the 10 entry.
        /// </summary>
        public bool TryGetPraiseMasterData(int combo, out ComboPraiseMasterData masterData)
        {
            // Stops above zero, so a combo of zero or less, or one under every threshold, returns
            // false and null; the loop costs one lookup per step down from combo.
            for (int key = combo; key > 0; --key)
            {
                if (this.praiseMasterData.TryGetValue(key, out masterData))
                {
                    return true;
                }
            }

            masterData = null;
            return false;
        }
    }
}
