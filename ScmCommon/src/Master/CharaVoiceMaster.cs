/*
 * Holds character voice rows keyed by ID in one shared instance; reading and lookups come from
 * ScmMaster, and this class supplies the CSV name and an empty dictionary to fill.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public sealed class CharaVoiceMaster : ScmMaster<CharaVoiceMasterData>
    {
        public override string Filename
        {
            get
            {
                return "character_voices.csv";
            }
        }

        public static CharaVoiceMaster Instance
        {
            get { return instance; }
        }

        private CharaVoiceMaster() { }

        private static readonly CharaVoiceMaster instance = new CharaVoiceMaster();

        protected override Dictionary<int, CharaVoiceMasterData> createMasterData()
        {
            return new Dictionary<int, CharaVoiceMasterData>();
        }
    }
}
