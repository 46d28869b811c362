/*
 * Parses one master-data row into an immutable record of an ID, a Rank described as a slot count,
 * and a price, all integers. The constructor reads cells 0 to 2 in the order of the private Column
 * enum into readonly fields, which the getters return unchanged. Rows that are too short, or whose
 * parsing raises a FormatException, are rethrown as the same exception type with fixed message
 * text, the row's first cell and the original exception as the inner exception.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// スロット開放コストマスターデータのパーサー
    /// </summary>
    public class CharaSlotAttachPriceMasterData : IScmMasterData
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
        /// スロット数
        /// </summary>
        public int Rank
        {
            get
            {
                return this.rank;
            }
        }
        /// <summary>
        /// スロット開放コスト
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
        public CharaSlotAttachPriceMasterData(string[] masterData)
        {
            try
            {
                // Reads stop at the first failing cell, so a row needs at least three cells to
                // build an object; cells beyond index 2 are not read.
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int) Column.Rank], 0);
                this.price = Utility.TryParseInt(masterData[(int) Column.Price], 0);
            }
            catch (IndexOutOfRangeException ex)
            {
                // Checking Length first lets the handler name the row by its first cell without
                // reading past the end of an empty array.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" CharaSlotPowerupOffsetMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new IndexOutOfRangeException(" CharaSlotPowerupOffsetMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" CharaSlotPowerupOffsetMasterData : " + masterData[0], ex);
                }
                throw new FormatException(" CharaSlotPowerupOffsetMasterData : Empty", ex);
            }
        }

        /// <summary>
        /// マスターデータのカラム名
        /// </summary>
        private enum Column : byte
        {
            Id,
            Rank,
            Price,
        }
    }
}
