/*
 * Singleton master for battle_field_waypoints.csv. Its ReadMasterData repeats the base CSV loop
 * but builds each row with the BattleFieldWaypointMasterData constructor directly rather than
 * through Activator. It also reports a duplicate ID with its own message. GetMasterDataByFieldID
 * returns a field's waypoints sorted by Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
    public sealed class BattleFieldWaypointMaster : ScmMaster<BattleFieldWaypointMasterData>
    {
        #region instance

        private static readonly BattleFieldWaypointMaster instance = new BattleFieldWaypointMaster();

        public static BattleFieldWaypointMaster Instance { get { return instance; } }

        #endregion

        // ファイル名。
        public override string Filename { get { return "battle_field_waypoints.csv"; } }

        private BattleFieldWaypointMaster() { }

        protected override Dictionary<int, BattleFieldWaypointMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldWaypointMasterData>();
        }

        /// <summary>
        /// ウェイポイントのCSVマスターを読み込むために、オーバーライドしています。
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            // A new dictionary replaces the old one before reading, so a failed conversion leaves
            // the master empty rather than holding the previous load.
            masterData = createMasterData();
            masterData.Clear();

            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var mst in dic.Values)
                {
                    var data = new BattleFieldWaypointMasterData(mst);
                    try
                    {
                        masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        // A repeated ID aborts the load and keeps the original exception as the
                        // inner one; rows read before it stay in masterData.
                        throw new ArgumentException(typeof(BattleFieldWaypointMasterData) + " Key(ID) overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }

        public override bool TryGetMasterData(int id, out BattleFieldWaypointMasterData data)
        {
            if (masterData != null && masterData.TryGetValue(id, out data))
            {
                return true;
            }

            // Null on a miss, which is what the base method gives for this reference type too.
            data = null;
            return false;
        }
        public List<BattleFieldWaypointMasterData> GetMasterDataByFieldID(int fieldID)
        {
            List<BattleFieldWaypointMasterData> list;

            if (masterData != null)
            {
                list = new List<BattleFieldWaypointMasterData>();
                // Rows sharing an Index keep enumeration order because OrderBy is stable; a new
                // list is built on each call.
                list.AddRange(masterData.Where((x) => x.Value.BattleFieldID == fieldID).OrderBy((x) => x.Value.Index).Select((x) => x.Value));
                return list;
            }

            return null;
        }
    }
}
