/*
 * Parses one master-data row into an immutable record of five integers: an ID, a character master
 * ID with a rank, and a material character master ID with a material rank. The constructor reads
 * each cell at the index of the matching private Column member and assigns the readonly fields,
 * which the getters expose unchanged. Parsing failures and short rows are rethrown as the same
 * exception types, tagged with the class name and the row's first cell so the bad row can be
 * found.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 進化素材マスターデータのパーサー
    /// </summary>
    public class CharaEvolutionMaterialMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int characterMasterId;
        private readonly int rank;
        private readonly int materialCharacterMasterId;
        private readonly int materialRank;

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
        /// キャラクターID
        /// </summary>
        public int CharacterMasterId
        {
            get
            {
                return this.characterMasterId;
            }
        }
        /// <summary>
        /// 進化後ランク
        /// </summary>
        public int Rank
        {
            get
            {
                return this.rank;
            }
        }
        /// <summary>
        /// 素材キャラクターID
        /// </summary>
        public int MaterialCharacterMasterId
        {
            get
            {
                return this.materialCharacterMasterId;
            }
        }
        /// <summary>
        /// 素材ランク
        /// </summary>
        public int MaterialRank
        {
            get
            {
                return this.materialRank;
            }
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// マスターデータ行をパースし、値をセットする
        /// </summary>
        /// <param name="masterData">マスターデータ行</param>
        public CharaEvolutionMaterialMasterData(string[] masterData)
        {
            try
            {
                // A row must hold at least five cells, indexes 0 to 4. With only four cells, the
                // read of MaterialRank at index 4 throws IndexOutOfRangeException after the first
                // four fields are already assigned, and the object is discarded.
                this.id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                this.characterMasterId = Utility.TryParseInt(masterData[(int)Column.CharacterMasterId], 0);
                this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
                this.materialCharacterMasterId = Utility.TryParseInt(masterData[(int)Column.MaterialCharacterMasterId], 0);
                this.materialRank = Utility.TryParseInt(masterData[(int)Column.MaterialRank], 0);
            }
            catch (System.IndexOutOfRangeException ex)
            {
                // masterData[0] is only read when the row has a cell, since reading it from an
                // empty array would throw inside this handler.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaEvolutionMaterialMasterData : Num Of Column Error " + masterData[0], ex);
                }
                throw new System.IndexOutOfRangeException(" CharaEvolutionMaterialMasterData : Num Of Column Error Empty", ex);
            }
            catch (System.FormatException ex)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaEvolutionMaterialMasterData : " + masterData[0], ex);
                }
                throw new System.FormatException(" CharaEvolutionMaterialMasterData : Empty", ex);
            }
        }

        /// <summary>
        /// マスターデータのカラム名
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Member order fixes each cell's index, from Id at 0 through MaterialRank at 4, so
            /// inserting or reordering members shifts which cell feeds which field.
            /// </summary>
            Id,
            CharacterMasterId,
            Rank,
            MaterialCharacterMasterId,
            MaterialRank,
        }
    }
}
