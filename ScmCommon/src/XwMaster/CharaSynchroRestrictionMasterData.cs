/*
 * Parses one master-data row into an immutable record of an ID, a total bonus described as the
 * upper limit of the synchro rate, and a rank, all integers. The constructor reads cells 0 to 2 in
 * the order of the private Column enum into readonly fields, and the getters return them
 * unchanged. A short row, or a FormatException during parsing, is rethrown as the same type with
 * the class name and the row's first cell.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラクター２つ、３つ、４つアライブ時の同調率制限マスターデータのパーサー
    /// </summary>
    public class CharaSynchroRestrictionMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int totalBonus;
        private readonly int rank;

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
        /// 同調率の上昇限界
        /// </summary>
        public int TotalBonus
        {
            get
            {
                return this.totalBonus;
            }
        }
        /// <summary>
        /// 親密度ランク
        /// </summary>
        public int Rank
        {
            get
            {
                return this.rank;
            }
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaSynchroRestrictionMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                // TotalBonus is at index 1 and Rank at index 2, so the column order here differs
                // from the price tables, where Rank comes right after Id.
                this.totalBonus = Utility.TryParseInt(masterData[(int)Column.TotalBonus], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // An empty row skips masterData[0], which would throw again here, and gets the
                // fixed Empty message instead.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaSynchroRestrictionMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new System.IndexOutOfRangeException(" CharaSynchroRestrictionMasterData : Num Of Column Error Empty", ex);
            }
            catch (System.FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaSynchroRestrictionMasterData : " + masterData[0], ex);
                }
                throw new System.FormatException(" CharaSynchroRestrictionMasterData : Empty", ex);
            }
        }

        /// <summary>
        /// マスターデータのカラム名
        /// </summary>
        private enum Column : byte
        {
            Id,
            TotalBonus,
            Rank,
        }
    }
}
