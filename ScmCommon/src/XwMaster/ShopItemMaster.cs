/*
 * Declares the single shared master for shop item rows read from xw_shop_items.csv. It supplies
 * only the file name and an empty int-keyed table, leaving reading and lookup to the inherited
 * ScmMaster members.
 */
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// ショップアイテムマスター
    /// </summary>
    public sealed class ShopItemMaster : ScmMaster<ShopItemMasterData>
    {
        #region ローカル変数定義

        /// <summary>
        /// One instance shared by all callers through Instance; the private constructor blocks any
        /// other.
        /// </summary>
        private static readonly ShopItemMaster instance = new ShopItemMaster();

        #endregion


        #region プロパティ定義

        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_shop_items.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static ShopItemMaster Instance
        {
            get { return instance; }
        }

        #endregion


        #region コンストラクタ定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ShopItemMaster()
        {
        }

        #endregion


        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, ShopItemMasterData> createMasterData()
        {
            // Returns a new empty table on each call.
            return new Dictionary<int, ShopItemMasterData>();
        }
    }
}
