/*
 * Loads wallpaper rows from wallpapers.csv and answers which wallpapers belong to a character
 * straight from masterData, keeping no derived tables.
 */
using System.Collections.Generic;
using System.Linq;


namespace Scm.Common.Master
{
    public class WallpaperMaster : ScmMaster<WallpaperMasterData>
    {
        public override string Filename
        {
            get { return "wallpapers.csv"; }
        }
        
static readonly WallpaperMaster instance = new WallpaperMaster();

        public static WallpaperMaster Instance
        {
            get { return instance; }
        }
        
        private WallpaperMaster()
        {
        }

		protected override Dictionary<int, WallpaperMasterData> createMasterData()
		{
			return new Dictionary<int, WallpaperMasterData>();
		}

        /// <summary>
        /// Scans every row on each call and returns a new list, empty when the character has none.
        /// </summary>
        public List<WallpaperMasterData> GetAllMasterDataByCharacterId(int characterId)
        {
            return masterData.Values.Where(x => x.CharacterId == characterId).ToList();
        }

        /// <summary>
        /// Returns the live value collection, not a snapshot.
        /// </summary>
        public IEnumerable<WallpaperMasterData> GetAllData()
        {
            return masterData.Values;
        }

        /// <summary>
        /// False both for an unknown wallpaper ID and for a wallpaper owned by another character.
        /// </summary>
        public bool IsWallpaperForCharacter(int characterId, int wallpaperId)
        {
            WallpaperMasterData wallpaperMasterData;
            if (!TryGetMasterData(wallpaperId, out wallpaperMasterData))
            {
                return false;
            }

            return wallpaperMasterData.CharacterId == characterId;
        }

        public override bool ReadMasterData(string filePath)
        {
            return base.ReadMasterData(filePath);
        }
    }
}
