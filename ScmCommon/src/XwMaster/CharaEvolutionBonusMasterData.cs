/*
 * Turns one master-data row, given as an array of string cells, into an immutable record of three
 * integers: an ID, a probability and a synchro bonus. The constructor reads each cell at the index
 * given by the private Column enum and stores it in a readonly field, and the getters only return
 * those fields. A row that is too short, or that raises a FormatException while parsing, is
 * rethrown as the same exception type with the class name and the row's first cell in the message.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 同調率分岐マスターデータのパーサー
    /// </summary>
    public class CharaEvolutionBonusMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int probability;
        private readonly int synchroBonus;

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
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaEvolutionBonusMasterData(string[] masterData)
        {
            try
            {
                // Cells are read in enum order, so the first bad cell stops construction and no
                // object is returned. A row needs at least three cells, and any cells past index 2
                // are ignored.
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
                this.synchroBonus = Utility.TryParseInt(masterData[(int)Column.SynchroBonus], 0);
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // The length check keeps masterData[0] from throwing again inside the handler when
                // the row is empty.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaEvolutionBonusMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new System.IndexOutOfRangeException(" CharaEvolutionBonusMasterData : Num Of Column Error Empty", ex);
            }
            catch (System.FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaEvolutionBonusMasterData : " + masterData[0], ex);
                }
                throw new System.FormatException(" CharaEvolutionBonusMasterData : Empty", ex);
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
        }
    }
}
