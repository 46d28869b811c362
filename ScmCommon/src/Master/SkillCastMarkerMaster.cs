/*
 * Reads skill cast marker rows from a CSV file into two lookups that share the same row objects:
 * the inherited masterData keyed by row ID, and bulletIdMasterData keyed by skill bullet ID.
 * ReadMasterData rebuilds both lookups on each call, and TryGetMasterDataBySkillBulletId answers
 * from the bullet ID lookup. The single instance is reached through Instance.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Packet;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public class SkillCastMarkerMaster : ScmMaster<SkillCastMarkerMasterData>
    {
        // ***
        // Constant

        public override string Filename => "skill_cast_markers.csv";

        // ***
        // Singleton

        private static readonly SkillCastMarkerMaster instance = new SkillCastMarkerMaster();

        public static SkillCastMarkerMaster Instance => instance;

        // ***
        // Instance property

        protected Dictionary<int, SkillCastMarkerMasterData> bulletIdMasterData = new Dictionary<int, SkillCastMarkerMasterData>();

        private SkillCastMarkerMaster() { }

        protected override Dictionary<int, SkillCastMarkerMasterData> createMasterData()
        {
            return new Dictionary<int, SkillCastMarkerMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // masterData gets a fresh dictionary, but this map is reused and only cleared, so it
            // is emptied even when CSV conversion fails.
            this.masterData = this.createMasterData();

            this.masterData.Clear();
            this.bulletIdMasterData.Clear();

            Dictionary<int, string[]> csvData;

            if (Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                foreach (string[] row in csvData.Values)
                {
                    var data = new SkillCastMarkerMasterData(row);

                    try
                    {
                        // The bullet ID is added before the row ID, so a repeated bullet ID throws
                        // before that row reaches masterData; rows read earlier stay in both maps.
                        this.bulletIdMasterData.Add(data.SkillBulletID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(SkillCastMarkerMasterData) + "SkillBulletID Key overlaps." + data.SkillBulletID, e);
                    }
                    
                    try
                    {
                        this.masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        // A repeated ID stops the load here, leaving the row in the bullet ID map
                        // but not in masterData.
                        throw new ArgumentException(typeof(SkillCastMarkerMasterData) + " ID Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds only rows from the most recent successful read; before any read it returns false
        /// with data null.
        /// </summary>
        public bool TryGetMasterDataBySkillBulletId(int skillBulletId, out SkillCastMarkerMasterData data)
        {
            if (this.bulletIdMasterData.TryGetValue(skillBulletId, out data))
            {
                return true;
            }
            else
            {
                data = null;
                return false;
            }
        }
    }
}
