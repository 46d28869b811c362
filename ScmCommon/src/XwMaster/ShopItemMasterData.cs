/*
 * Turns one row of string columns from the shop item master table into a read-only record of a
 * shop item. The constructor reads each column at its fixed position and parses the numeric ones
 * into ids and enum values. It also splits the package id list and stores one description per
 * language. The Description property then picks the text for the current language setting. Index
 * and format errors during parsing are thrown again with the row's first column added to the
 * message, so the failing row can be found.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    public class ShopItemMasterData : Scm.Common.Master.IScmMasterData
    {
        #region 変数
        /// <summary>
        /// Seeded with the simplified Chinese key so that Description's fallback lookup always
        /// finds an entry.
        /// </summary>
        readonly Dictionary<GameParameter.Language, string> multiLanguageDic = new Dictionary<GameParameter.Language, string>
        {
            {GameParameter.Language.ChineseSimplified, ""}
        };
        /// <summary>
        /// Filled only when the row's shop type is Package, and otherwise left empty.
        /// </summary>
        public List<int> PackageIds = new List<int>();

        readonly int id;
        readonly int characterId;
        readonly int starId;
        readonly GameParameter.ShopType shopType;
        readonly GameParameter.ShopItemType shopItemType;
        readonly int avatarId;
        readonly GameParameter.ShopItemTag shopItemTag;
        readonly int count;
        /// <summary>
        /// Unlike the other fields this one is not readonly, because the public Expire setter can
        /// change it after loading.
        /// </summary>
        int expire;
        string icon;
        #endregion
        #region プロパティ
        public int ID
        {
            get { return id; }
        }
        public int CharacterId
        {
            get { return characterId; }
        }
        public int StarId
        {
            get { return starId; }
        }
        public GameParameter.ShopType ShopType
        {
            get { return shopType; }
        }
        public GameParameter.ShopItemType ShopItemType
        {
            get { return shopItemType; }
        }
        public int AvatarId
        {
            get { return avatarId; }
        }
        public GameParameter.ShopItemTag ShopItemTag
        {
            get { return shopItemTag; }
        }
        public int Count
        {
            get { return count; }
        }
        public int Expire
        {
            get { return expire; }
            set { expire = value; }
        }
        public string Icon
        {
            get { return icon; }
            private set { icon = value; }
        }

        //multiLanguageDicから言語が一致する説明書きを返す。
        public string Description
        {
            get
            {
                // Looks up the text for the current Utility.Language. Any language missing from
                // the dictionary falls back to the simplified Chinese text.
                if (multiLanguageDic.ContainsKey(Utility.Language))
                {
                    return multiLanguageDic[Utility.Language];
                }

                //どの言語にも当てはまらなかったときのデフォルト
                return multiLanguageDic[GameParameter.Language.ChineseSimplified];
            }
        }
        #endregion

        /// <summary>
        /// Each value is the position of a column in the row array. A row needs at least 16
        /// entries, up to Icon at 15, or indexing throws IndexOutOfRangeException. Name is never
        /// read.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Name = 1,
            ShopType = 2,
            ShopItemType = 3,
            CharacterId = 4,
            StarId = 5,
            AvatarId = 6,
            ShopItemTag = 7,
            Count = 8,
            Expire = 9,
            PackageIds = 10,
            Description = 11,
            English = 12,
            ChineseTraditional = 13,
            ChineseSimplified = 14,
            Icon = 15,
        }

        /// <summary>
        /// Expects the row already split into columns. Numeric columns go through Utility parsers,
        /// and the byte results are cast to the GameParameter enums.
        /// </summary>
        public ShopItemMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                shopType = (GameParameter.ShopType)Utility.TryParseByte(masterData[(byte)Column.ShopType]);
                shopItemType = (GameParameter.ShopItemType)Utility.TryParseByte(masterData[(byte)Column.ShopItemType]);
                characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId]);
                starId = Utility.TryParseInt(masterData[(byte)Column.StarId]);
                avatarId = Utility.TryParseInt(masterData[(byte)Column.AvatarId]);
                shopItemTag = (GameParameter.ShopItemTag)Utility.TryParseByte(masterData[(byte)Column.ShopItemTag]);
                count = Utility.TryParseInt(masterData[(byte)Column.Count]);
                Expire = Utility.TryParseInt(masterData[(byte)Column.Expire]);
                Icon = masterData[(byte)Column.Icon];
                //セットで登録されていたらパッケージのIDを取得しておく
                if (shopType == GameParameter.ShopType.Package)
                {
                    if (!string.IsNullOrEmpty(masterData[(byte)Column.PackageIds]))
                    {
                        // Splits on ';' and silently drops entries that are not integers, so
                        // "3;7;x" gives the ids 3 and 7.
                        foreach (var s in masterData[(byte)Column.PackageIds].Split(';'))
                        {
                            int packageId;
                            if (int.TryParse(s, out packageId))
                            {
                                PackageIds.Add(packageId);
                            }
                        }
                    }
                }
                
                multiLanguageDic[GameParameter.Language.ChineseSimplified] = Utility.ReplaceFormat(masterData[(byte)Column.Description]);
                multiLanguageDic[GameParameter.Language.English] = Utility.ReplaceFormat(masterData[(byte)Column.English]);
                multiLanguageDic[GameParameter.Language.ChineseTraditional] = Utility.ReplaceFormat(masterData[(byte)Column.ChineseTraditional]);
                // Runs after the Description column's write to this same key, so this column's
                // text is what simplified Chinese readers get.
                multiLanguageDic[GameParameter.Language.ChineseSimplified] = Utility.ReplaceFormat(masterData[(byte)Column.ChineseSimplified]);
            }
            catch (IndexOutOfRangeException ex)
            {
                // Adds column 0 to the message to identify the row. An empty array gets a separate
                // message, because indexing it would throw again.
                if (0 < masterData.Length) { throw new IndexOutOfRangeException(" ShopItemMasterData : Num Of Column Error " + masterData[0], ex); }

                throw new IndexOutOfRangeException(" ShopItemMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                // Uses the same row-identifying message pattern as the index error above, and
                // keeps the original exception as the inner one.
                if (0 < masterData.Length) { throw new FormatException(" ShopItemMasterData : " + masterData[0], ex); }

                throw new FormatException(" ShopItemMasterData : Empty", ex);
            }
        }
    }
}
