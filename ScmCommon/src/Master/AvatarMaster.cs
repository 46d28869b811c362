/*
 * Loads avatar rows from avatars.csv into the shared masterData dictionary keyed by avatar ID,
 * then derives each character's default avatar as the lowest avatar ID that character owns.
 * ReadMasterData must run before the default lookups are useful, since both derived tables start
 * empty and are only filled there. The per-character and ID-membership queries read masterData
 * directly, while the default queries use the two derived tables.
 */
using System.Collections.Generic;
using System.Linq;


namespace Scm.Common.Master
{
    public class AvatarMaster : ScmMaster<AvatarMasterData>
    {
        public override string Filename
        {
            get { return "avatars.csv"; }
        }
        
static readonly AvatarMaster instance = new AvatarMaster();

        public static AvatarMaster Instance
        {
            get { return instance; }
        }
        
        private AvatarMaster()
        {
        }

		protected override Dictionary<int, AvatarMasterData> createMasterData()
		{
			return new Dictionary<int, AvatarMasterData>();
		}

        /// <summary>
        /// Maps character ID to the smallest avatar ID found for that character, for example
        /// avatars 12 and 10 for character 3 give 3 → 10.
        /// </summary>
        private Dictionary<int, int> defaultCharacterAvatarIdList = new Dictionary<int, int>();

        /// <summary>
        /// Holds the same IDs as the values of defaultCharacterAvatarIdList, so IsDefaultAvatarId
        /// is a set lookup rather than a scan.
        /// </summary>
        private HashSet<int> defaultAvatarIdList = new HashSet<int>();

        public List<AvatarMasterData> GetAllMasterDataByCharacterId(int characterId)
        {
            return masterData.Values.Where(x => x.CharacterId == characterId).ToList();
        }

        /// <summary>
        /// Returns 0 when the character has no avatar rows or no read has happened, because
        /// TryGetValue leaves the out value at its default.
        /// </summary>
        public int GetDefaultAvatarId(int characterId)
        {
            int avatarId;
            this.defaultCharacterAvatarIdList.TryGetValue(characterId, out avatarId);
            return avatarId;
        }

        public bool IsDefaultAvatarId(int avatarId)
        {
            return this.defaultAvatarIdList.Contains(avatarId);
        }

        public bool IsAvatarForCharacter(int characterId, int avatarId)
        {
            AvatarMasterData avatarMasterData;
            if (!TryGetMasterData(avatarId, out avatarMasterData))
            {
                return false;
            }

            return avatarMasterData.CharacterId == characterId;
        }

        /// <summary>
        /// Both derived tables are cleared and rebuilt from whatever masterData holds, and the base
        /// result is passed through unchanged rather than checked first.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            bool result = base.ReadMasterData(filePath);

            this.defaultCharacterAvatarIdList.Clear();
            this.defaultAvatarIdList.Clear();
            foreach (KeyValuePair<int, AvatarMasterData> kv in masterData)
            {
                int minAvatarId;
                if (this.defaultCharacterAvatarIdList.TryGetValue(kv.Value.CharacterId, out minAvatarId))
                {
                    if (kv.Key < minAvatarId)
                    {
                        this.defaultCharacterAvatarIdList[kv.Value.CharacterId] = kv.Key;
                    }
                }
                else
                {
                    this.defaultCharacterAvatarIdList[kv.Value.CharacterId] = kv.Key;
                }
            }
            foreach (int defaultAvatarId in this.defaultCharacterAvatarIdList.Values)
            {
                this.defaultAvatarIdList.Add(defaultAvatarId);
            }
            return result;
        }
    }
}
