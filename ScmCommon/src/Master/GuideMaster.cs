/*
 * Loads guide rows from guides.csv and hands them out as a list, with no secondary index.
 */
using System.Collections.Generic;


namespace Scm.Common.Master
{
    public class GuideMaster : ScmMaster<GuideMasterData>
    {
        public override string Filename
        {
            get { return "guides.csv"; }
        }
        
static readonly GuideMaster instance = new GuideMaster();

        public static GuideMaster Instance
        {
            get { return instance; }
        }
        
        private GuideMaster()
        {
        }

		protected override Dictionary<int, GuideMasterData> createMasterData()
		{
			return new Dictionary<int, GuideMasterData>();
		}

        /// <summary>
        /// Builds a new list each call, so callers may modify it without touching masterData.
        /// </summary>
        public List<GuideMasterData> GetAllData()
        {
            List<GuideMasterData> list = new List<GuideMasterData>();
            list.AddRange(masterData.Values);
            return list;
        }

        /// <summary>
        /// Only the base read is needed because no derived tables exist.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            return base.ReadMasterData(filePath);
        }

    }
}
