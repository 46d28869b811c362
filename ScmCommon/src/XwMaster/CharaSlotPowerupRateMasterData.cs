/*
 * Parses one master-data row into an immutable record of an integer ID, an integer Rank described
 * as a slot count, and a float PowerupRate. The constructor reads cells 0 to 2 by the indexes of
 * the private Column enum, using the integer parser for the first two and the float parser for the
 * third, and the getters return the readonly fields. Short rows, or a FormatException during
 * parsing, are rethrown as the same type with message text, the first cell and the original
 * exception as the inner exception.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// スロット育成率マスターデータのパーサー
    /// </summary>
    public class CharaSlotPowerupRateMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int rank;
        private readonly float powerupRate;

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
        /// 開放されているスロットの数値に対するキャラ育成に影響を与える率
        /// </summary>
        public float PowerupRate
        {
            get
            {
                return this.powerupRate;
            }
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaSlotPowerupRateMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                this.rank = Utility.TryParseInt(masterData[(int) Column.Rank], 0);
                // This is the only cell given a float default, 0.0f. It sits at index 2, so a row
                // with only two cells fails here after ID and Rank have been assigned.
                this.powerupRate = Utility.TryParseFloat(masterData[(int) Column.PowerupRate], 0.0f);
            }
            catch (IndexOutOfRangeException ex)
            {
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
            PowerupRate,
        }
    }
}
