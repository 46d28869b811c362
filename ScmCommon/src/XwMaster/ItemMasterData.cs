/*
 * Builds an item definition from one master row of eighteen columns: ids, display text, a script,
 * prices, stacking and category values, plus a link to icon data. The constructor parses every
 * column by its index in Column. It then looks the icon id up in IconMaster and keeps the result,
 * which the icon path and file properties read with an empty-string fallback. CompileScript hands
 * the stored script, together with the item's id, to a compiler supplied by the caller.
 * Column-count and format errors are rethrown with the row's first column in the message.
 */
using Scm.Common.GameParameter;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// アイテムマスターデータクラス
    /// </summary>
    public class ItemMasterData : IScmMasterData
    {
        /// <summary>
        /// アイテムID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// ソートインデックス
        /// </summary>
        private readonly int sortIndex;
        public int SortIndex { get { return this.sortIndex; } }

        /// <summary>
        /// アイテム名称
        /// </summary>
        private readonly string name;
        public string Name { get { return this.name; } }

        /// <summary>
        /// アイテム説明文
        /// </summary>
        private readonly string description;
        public string Description { get { return this.description; } }

        /// <summary>
        /// スクリプト
        /// </summary>
        private readonly string script;
        public string Script { get { return this.script; } }

        /// <summary>
        /// 在庫管理フラグ
        /// </summary>
        private readonly bool storeFlag;
        public bool StoreFlag { get { return this.storeFlag; } }

        /// <summary>
        /// 最大スタック数
        /// </summary>
        private readonly int maxStack;
        public int MaxStack { get { return this.maxStack; } }

        /// <summary>
        /// ゲーム内金額
        /// </summary>
        private readonly int priceGameMoney;
        public int PriceGameMoney { get { return this.priceGameMoney; } }

        /// <summary>
        /// リアルマネー金額
        /// </summary>
        private readonly int priceRealMoney;
        public int PriceRealMoney { get { return this.priceRealMoney; } }

        /// <summary>
        /// 販売すると増えるゲーム内金額
        /// </summary>
        private readonly int sellGameMoney;
        public int SellGameMoney { get { return this.sellGameMoney; } }

        /// <summary>
        /// アイテムカテゴリ
        /// </summary>
        private readonly ItemCategory itemCategory;
        public ItemCategory ItemCategory { get { return this.itemCategory; } }

        /// <summary>
        /// アイコンID
        /// </summary>
        private readonly int iconId;

        /// <summary>
        /// 引数1
        /// </summary>
        private readonly int argument1;
        public int Argument1 { get { return this.argument1; } }

        /// <summary>
        /// キャラクタID
        /// </summary>
        private readonly int characterId;
        public int CharacterId { get { return this.characterId; } }

        /// <summary>
        /// ランク
        /// </summary>
        private readonly int rank;
        public int Rank { get { return this.rank; } }

        /// <summary>
        /// シンクロ数
        /// </summary>
        private readonly int synchroCount;
        public int SynchroCount { get { return this.synchroCount; } }

        /// <summary>
        /// スロット数
        /// </summary>
        private readonly int slotNum;
        public int SlotNum { get { return this.slotNum; } }

        /// <summary>
        /// 強化レベル
        /// </summary>
        private readonly int powerupLevel;
        public int PowerupLevel { get { return this.powerupLevel; } }

        /// <summary>
        /// アイコンマスターデータ
        /// </summary>
        private readonly IconMasterData iconMaster;
        /// <summary>
        /// Both icon properties return string.Empty when iconMaster is null, so callers need no
        /// null check of their own.
        /// </summary>
        public string IconAssetPath { get { return (this.iconMaster != null) ? this.iconMaster.AssetPath : string.Empty; } }
        public string IconFile { get { return (this.iconMaster != null) ? this.iconMaster.Filename : string.Empty; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">アイテム用マスターデータ</param>
        public ItemMasterData(string[] masterData)
        {
            try
            {
                // マスターデータ反映
                this.id = masterData[(int)ItemMasterData.Column.Id].TryParseInt();
                this.sortIndex = masterData[(int)ItemMasterData.Column.SortIndex].TryParseInt();
                this.name = masterData[(int)ItemMasterData.Column.Name];
                // Only the description goes through ReplaceFormat; the name and script are stored
                // exactly as read.
                this.description = masterData[(int)ItemMasterData.Column.Description].ReplaceFormat();
                this.script = masterData[(int)ItemMasterData.Column.Script];
                // Stock management is on only when the column parses to exactly 1.
                this.storeFlag = (masterData[(int)ItemMasterData.Column.StoreFlag].TryParseInt() == 1);
                this.maxStack = masterData[(int)ItemMasterData.Column.MaxStack].TryParseInt();
                this.priceGameMoney = masterData[(int)ItemMasterData.Column.PriceGameMoney].TryParseInt();
                this.priceRealMoney = masterData[(int)ItemMasterData.Column.PriceRealMoney].TryParseInt();
                this.sellGameMoney = masterData[(int)ItemMasterData.Column.SaleGameMoney].TryParseInt();
                // The parsed number is cast straight to ItemCategory. C# accepts values with no
                // matching enum member, so an unknown id is stored as is rather than failing.
                this.itemCategory = (ItemCategory)masterData[(int)ItemMasterData.Column.ItemCategoryId].TryParseInt();
                this.iconId = masterData[(int)ItemMasterData.Column.IconId].TryParseInt();
                this.argument1 = masterData[(int)ItemMasterData.Column.Argument1].TryParseInt();
                this.characterId = masterData[(int)ItemMasterData.Column.CharacterId].TryParseInt();
                this.rank = masterData[(int)ItemMasterData.Column.Rank].TryParseInt();
                this.synchroCount = masterData[(int)ItemMasterData.Column.SynchroCount].TryParseInt();
                this.slotNum = masterData[(int)ItemMasterData.Column.SlotNum].TryParseInt();
                this.powerupLevel = masterData[(int)ItemMasterData.Column.PowerupLevel].TryParseInt();

                // This lookup runs during construction, so only icon rows IconMaster already holds
                // can be linked. The return value of TryGetMasterData is not checked, and whatever
                // it leaves in iconMaster decides what the icon properties return.
                IconMaster.Instance.TryGetMasterData(this.iconId, out this.iconMaster);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Reading up to PowerupLevel (index 17) means a row with fewer than 18 columns
                // lands here. The first column is added to the message to name the row.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" ItemMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" ItemMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" ItemMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" ItemMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// script項目を利用したコンパイル処理を実施
        /// </summary>
        /// <param name="compiler">コンパイル用デリゲート</param>
        public void CompileScript(System.Action<int, string> compiler)
        {
            // Only the id and the raw script are handed over; the delegate decides what compiling
            // means and where any result goes.
            compiler(this.ID, this.script);
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// These are the positions of the row's columns, so reordering them changes which text
            /// feeds each field.
            /// </summary>
            Id = 0,
            SortIndex = 1,
            Name = 2,
            Description = 3,
            Script = 4,
            StoreFlag = 5,
            MaxStack = 6,
            PriceGameMoney = 7,
            PriceRealMoney = 8,
            SaleGameMoney = 9,
            ItemCategoryId = 10,
            IconId = 11,
            Argument1 = 12,
            CharacterId = 13,
            Rank = 14,
            SynchroCount = 15,
            SlotNum = 16,
            PowerupLevel = 17,
        }
    }
}
