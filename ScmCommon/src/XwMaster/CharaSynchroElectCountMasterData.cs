/*
 * Parses one master-data row into an immutable record of an ID, a probability, a synchro bonus and
 * a PowerupResult value. The constructor reads the four cells at the indexes of the private Column
 * enum, three through the integer parser and the last through the byte parser followed by a cast.
 * The getters return the readonly fields unchanged. A row shorter than four cells, or a
 * FormatException from parsing, is rethrown as the same exception type naming the class and the
 * row's first cell.
 */
using Scm.Common.GameParameter;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 統合数と乱数による分岐マスターデータのパーサー
    /// </summary>
    public class CharaSynchroElectCountMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int probability;
        private readonly int synchroBonus;
        /// <summary>
        /// Holds whatever byte the cast produced. An enum cast does not check the value, so a byte
        /// that matches no named PowerupResult member is stored as it is.
        /// </summary>
        private readonly PowerupResult powerupResult;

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
        /// 確率
        /// </summary>
        public int Probability
        {
            get
            {
                return this.probability;
            }
        }
        /// <summary>
        /// 同調率上昇値
        /// </summary>
        public int SynchroBonus
        {
            get
            {
                return this.synchroBonus;
            }
        }
        /// <summary>
        /// 育成結果
        /// </summary>
        public PowerupResult PowerupResult
        {
            get
            {
                return powerupResult;
            }
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaSynchroElectCountMasterData(string[] masterData)
        {
            try
            {
                // A row needs at least four cells, indexes 0 to 3; any further cells are ignored.
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
                this.synchroBonus = Utility.TryParseInt(masterData[(int)Column.SynchroBonus], 0);
                // This cell is parsed as a byte and then cast to PowerupResult. Its default is
                // PowerupResult.Good, unlike the 0 passed for the other columns.
                this.powerupResult = (PowerupResult) Utility.TryParseByte(masterData[(int)Column.PowerupResult], (byte)PowerupResult.Good);
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // The Length test keeps the handler from reading masterData[0] on an empty row,
                // which would throw again.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaSynchroElectCountMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new System.IndexOutOfRangeException(" CharaSynchroElectCountMasterData : Num Of Column Error Empty", ex);
            }
            catch (System.FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaSynchroElectCountMasterData : " + masterData[0], ex);
                }
                throw new System.FormatException(" CharaSynchroElectCountMasterData : Empty", ex);
            }
        }

        /// <summary>
        /// マスターデータのカラム名
        /// </summary>
        private enum Column : byte
        {
            Id,
            Probability,
            SynchroBonus,
            PowerupResult,
        }
    }
}
