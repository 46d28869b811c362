/*
 * Turns one row of the avatar master table, given as an array of column strings, into a read-only
 * record. The record holds the avatar's id and name, its linked character, several asset and image
 * paths, a description, a piece count, display offsets and scale, a shop tag and a camera setting
 * string. The constructor reads every field once, by Column position. After that the object only
 * exposes getters. Errors from a short or badly formatted row are re-thrown with the row's first
 * column added to the message, so the bad row can be found.
 */
using System;
using Scm.Common.GameParameter;


namespace Scm.Common.Master
{
    public class AvatarMasterData : IScmMasterData
	{
		// フィールド
		#region Private Field

        private readonly int id;
        private readonly string name;
        private readonly int characterId;
        private readonly string assetPath;
        private readonly string cbAssetPath;
        private readonly string ciAssetPath;
        private readonly string iconFile;
        private readonly string imagePath;
        private readonly string description;
        private readonly int unlockPieces;
        private readonly float offsetX;
        private readonly float offsetY;
        private readonly float scale;
        private readonly byte shopItemTag;
        private readonly string cameraStr;
       
		#endregion

		#region Public Property
        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID
        {      
            get { return id; }
        }

        /// <summary>
        /// アバター名
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public int CharacterId
        {
            get { return characterId; }
        }
        /// <summary>
        /// アバターアセットパス
        /// </summary>
        public string AssetPath
        {
            get { return assetPath; }
        }

        /// <summary>
        /// 触られ判定アバターアセットパス
        /// </summary>
        public string BoardAssetPath
        {
            get { return cbAssetPath; }
        }

        /// <summary>
        /// アイコンアバターアセットパス
        /// </summary>
        public string IconAssetPath
        {
            get { return ciAssetPath; }
        }

        /// <summary>
        /// アイコン画像ファイル名
        /// </summary>
        public string IconFile
        {
            get { return iconFile; }
        }

        /// <summary>
        /// モデル画像ファイル名
        /// </summary>
        public string ImagePath
        {
            get { return imagePath; }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// 獲得にかかるピース数
        /// </summary>
        public int UnlockPieces
        {
            get { return unlockPieces; }
        }

        /// <summary>
        /// 位置X
        /// </summary>
        public float OffsetX
        {
            get { return offsetX; }
        }

        /// <summary>
        /// 位置Y
        /// </summary>
        public float OffsetY
        {
            get { return offsetY; }
        }

        /// <summary>
        /// スケール
        /// </summary>
        public float Scale
        {
            get { return scale; }
        }

        /// <summary>
        /// ショップアイテムタグ
        /// </summary>
        public ShopItemTag ShopItemTag
        {
            // The tag is kept as the parsed byte and cast on every read, so a byte with no
            // matching ShopItemTag member still comes back as that numeric value.
            get { return (ShopItemTag)shopItemTag; }
        }

        /// <summary>
        /// 召喚演出時のカメラセッティング
        /// </summary>
        public string CameraStr
        {
            get { return cameraStr; }
        }
        #endregion

		// メソッド
		#region Constructor

		/// <summary>
		/// 配列から値を取り出して、ユーザーデータインスタンスを生成
		/// </summary>
		/// <param name="masterData"></param>
		public AvatarMasterData(string[] masterData)
		{
            // Fields are read in Column order, so a short row fails at the first missing index and
            // never finishes construction. Any fields assigned before that point are simply
            // discarded.
            try
			{
				// Numeric columns go through Utility with 0 as the second argument. The row needs
				// at least 15 entries, because CameraStr is read at index 14.
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                this.assetPath = masterData[(int)Column.AssetPath];
                // These two fields back BoardAssetPath and IconAssetPath; the field and property
                // names differ.
                this.cbAssetPath = masterData[(int)Column.CbAssetPath];
                this.ciAssetPath = masterData[(int)Column.CiAssetPath];
                this.iconFile = masterData[(int)Column.IconFile];
                this.imagePath = masterData[(int)Column.ImagePath];
                this.description = masterData[(int)Column.Description];
                this.unlockPieces = Utility.TryParseInt(masterData[(int)Column.UnlockPieces], 0);
                this.offsetX = Utility.TryParseFloat(masterData[(int)Column.OffsetX], 0);
                this.offsetY = Utility.TryParseFloat(masterData[(int)Column.OffsetY], 0);
                this.scale = Utility.TryParseFloat(masterData[(int)Column.Scale], 0);
                this.shopItemTag = Utility.TryParseByte(masterData[(int)Column.ShopItemTag], 0);
                // CameraStr is the only column here passed through Utility.ReplaceFormat; the
                // other string columns are stored exactly as given.
                this.cameraStr = Utility.ReplaceFormat(masterData[(int)Column.CameraStr]);
          }
      	catch (IndexOutOfRangeException iore)
      	{
          	// The message reads masterData[0], so it needs the Length check: on an empty array
          	// that read would throw a new exception inside this catch and lose the original. For
          	// example, a 10-entry row starting "12" fails reading OffsetX at index 10 and reports
          	// " AvatarMasterData:Num Of Column Error 12".
          	if (0 < masterData.Length)
          	{
            	throw new IndexOutOfRangeException(" AvatarMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
          	}
          	else
          	{
            	throw new IndexOutOfRangeException(" AvatarMasterData:Num Of Column Error Empty", iore);
          	}
      	}
      	catch (FormatException fe)
      	{
          	// The same guard applies to format errors. The raw text of column 0 is appended, not
          	// the parsed id.
          	if (0 < masterData.Length)
          	{
            	throw new FormatException(" AvatarMasterData : " + masterData[(int)Column.Id], fe);
          	}
          	else
          	{
            	throw new FormatException(" AvatarMasterData : Empty", fe);
          	}
      	}
        }

		#endregion
		
        /// <summary>
        /// Each member's value is the array position of that column: Id is 0 and CameraStr is 14,
        /// in row order. Inserting a member in the middle shifts every later index, and so every
        /// later field.
        /// </summary>
        private enum Column : byte
        { 
            Id = 0,
            Name,
            CharacterId,
            AssetPath,
            CbAssetPath,
            CiAssetPath,
            IconFile,
            ImagePath,
            Description,
            UnlockPieces,
            OffsetX,
            OffsetY,
            Scale,
            ShopItemTag,
            CameraStr,
        }
	}
}
