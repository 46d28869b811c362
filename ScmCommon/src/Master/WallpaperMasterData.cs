/*
 * Builds one gallery wallpaper entry from a master row: an ID, a display name, the ID of the
 * character it belongs to, an icon file name, and a description. The two IDs are parsed as
 * integers with a fallback of 0, and the three text cells are kept exactly as read. Everything is
 * stored in readonly fields exposed through getters. A row with fewer than five cells, or a
 * FormatException while reading, is rethrown with the row's first cell, or Empty, in the message,
 * keeping the original as the inner exception.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// ギャラリー壁紙マスタ
    /// </summary>
    public class WallpaperMasterData : IScmMasterData
    {
        /// <summary>
        /// 列定義
        /// </summary>
        private enum Column : byte
        {
            /// <summary>ID</summary>
            Id = 0,
            /// <summary>名前</summary>
            Name,
            /// <summary>キャラクター</summary>
            CharacterId,
            /// <summary>サムネイル</summary>
            IconFile,
            /// <summary>説明</summary>
            Description,
        }

        /// <summary>ID</summary>
        private readonly int id;
        /// <summary>名前</summary>
        private readonly string name;
        /// <summary>キャラクター</summary>
        private readonly int characterId;
        /// <summary>サムネイル</summary>
        private readonly string iconFile;
        /// <summary>説明</summary>
        private readonly string description;

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get { return this.name; } }

        /// <summary>
        /// キャラクター
        /// </summary>
        public int CharacterId { get { return this.characterId; } }

        /// <summary>
        /// サムネイル
        /// </summary>
        public string IconFile { get { return this.iconFile; } }

        /// <summary>
        /// 説明
        /// </summary>
        public string Description { get { return this.description; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">master record</param>
        public WallpaperMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                this.name = masterData[(byte)(Column.Name)];
                this.characterId = Utility.TryParseInt(masterData[(byte)(Column.CharacterId)], 0);
                // The icon file name is stored exactly as written in the cell, with no path or
                // format processing here. A row needs five cells, because the last cell read is
                // Description at index 4.
                this.iconFile = masterData[(byte)(Column.IconFile)];
                this.description = masterData[(byte)(Column.Description)];
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Checking Length first matters: an empty array would throw again on masterData[0]
                // inside this catch and lose the intended message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" WallpaperMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" WallpaperMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" WallpaperMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" WallpaperMasterData : Empty", e);
                }
            }
        }
    }
}
