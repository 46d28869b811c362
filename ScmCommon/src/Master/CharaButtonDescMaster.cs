/*
 * Loads character button description rows and re-indexes them by their CharaButtonId, so callers
 * look descriptions up by button ID rather than by row ID. The secondary table is filled only by a
 * successful ReadMasterData.
 */
using System.Collections.Generic;


namespace Scm.Common.Master
{
    public class CharaButtonDescMaster : ScmMaster<CharaButtonDescMasterData>
    {
        public override string Filename
        {
            get { return "character_button_descriptions.csv"; }
        }
        
static readonly CharaButtonDescMaster instance = new CharaButtonDescMaster();

        public static CharaButtonDescMaster Instance
        {
            get { return instance; }
        }
        
        private CharaButtonDescMaster()
        {
        }

        /// <summary>
        /// Keyed by CharaButtonId; when two rows share a button ID, the one enumerated later
        /// overwrites the earlier.
        /// </summary>
        private Dictionary<int, CharaButtonDescMasterData> charaButtonDescTable = new Dictionary<int, CharaButtonDescMasterData>();

		protected override Dictionary<int, CharaButtonDescMasterData> createMasterData()
		{
			return new Dictionary<int, CharaButtonDescMasterData>();
		}

        /// <summary>
        /// Returns null when no row has this button ID.
        /// </summary>
        public CharaButtonDescMasterData GetByCharaButtonId(int id)
        {
            CharaButtonDescMasterData data;
            charaButtonDescTable.TryGetValue(id, out data);
            return data;
        }

        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
                return false;

            charaButtonDescTable.Clear();
            foreach (var kv in masterData)
            {
                charaButtonDescTable[kv.Value.CharaButtonId] = kv.Value;
            }

            return true;
        }

    }
}
