/*
 * Parses one master-data row into an immutable record of an ID, a synchro rank and a price, all
 * integers. The constructor reads cells 0, 1 and 2 in the order of the private Column enum into
 * readonly fields that the getters return unchanged. When the row is too short or parsing raises a
 * FormatException, the same exception type is thrown again with the class name and the row's first
 * cell, keeping the original as the inner exception.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 同調コストマスターデータのパーサー
    /// </summary>
    public class CharaSynchroPriceMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int rank;
        private readonly int price;

        /// <summary>
        /// オブジェクトID
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
        }
        /// <summary>
        /// 同調ランク
        /// </summary>
        public int Rank
        {
            get
            {
                return this.rank;
            }
        }
        /// <summary>
        /// 同調コスト
        /// </summary>
        public int Price
        {
            get
            {
                return this.price;
            }
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaSynchroPriceMasterData(string[] masterData)
        {
            try
            {
                // Cells are read in order and the first failure aborts construction; with two
                // cells, the Price read at index 2 throws IndexOutOfRangeException.
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
                this.price = Utility.TryParseInt(masterData[(int)Column.Price], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" CharaSynchroPriceMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new IndexOutOfRangeException(" CharaSynchroPriceMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" CharaSynchroPriceMasterData : " + masterData[0], ex);
                }
                throw new FormatException(" CharaSynchroPriceMasterData : Empty", ex);
            }
        }

        /// <summary>
        /// マスターデータのカラム名
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Member order sets the cell index, so Id, Rank and Price map to 0, 1 and 2.
            /// </summary>
            Id,
            Rank,
            Price,
        }
    }
}
