using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// Rows are kept in this class's own ticketDic rather than the base table. Both reading and
    /// TryGetMasterData are overridden to use it.
    /// </summary>
    public sealed class ShopTicketMaster : ScmMaster<ShopTicketMasterData>
    {
        #region ローカル変数定義

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly ShopTicketMaster instance = new ShopTicketMaster();

        /// <summary>
        /// マスターデータ
        /// 肥大化してしまうための処置
        /// </summary>
        private Dictionary<int, ShopTicketMasterData> ticketDic = new Dictionary<int, ShopTicketMasterData>();

        #endregion


        #region プロパティ定義

        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_shop_tickets.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static ShopTicketMaster Instance
        {
            get { return instance; }
        }

        #endregion


        #region コンストラクタ定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ShopTicketMaster()
        {
        }

        #endregion


        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, ShopTicketMasterData> createMasterData()
        {
            return new Dictionary<int, ShopTicketMasterData>();
        }


        /// <summary>
        /// マスターデータ情報読込
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <result>読込成功ならtrue</result>
        public override bool ReadMasterData(string filePath)
        {
            // Each read replaces the ticket table, so rows from an earlier load are dropped.
            ticketDic = createMasterData();
            ticketDic.Clear();


            Dictionary<int, string[]> dic;
            // マスターデータの解析
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var row in dic.Values)
                {
                    var data = new ShopTicketMasterData(row);
                    try
                    {
                        // Ticket IDs must be unique. A repeat throws, with the ID appended to the
                        // message.
                        ticketDic.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(ShopTicketMasterData) + " Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// マスターデータの取得
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="data">データ</param>
        /// <returns>true:成功、false:失敗</returns>
        public override bool TryGetMasterData(int id, out ShopTicketMasterData data)
        {
            // Lookups go only to ticketDic, never the base table, so tickets are found only after
            // this class's ReadMasterData has run.
            if (ticketDic.TryGetValue(id, out data))
            {
                return true;
            }
            else
            {
                // On a miss, data is explicitly null.
                data = null;
                return false;
            }
        }
    }
}
