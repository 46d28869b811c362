/*
 * Holds state-effect rows keyed by int ID, loaded by the inherited reader into the dictionary
 * supplied here, with no grouping or extra lookups of its own.
 */
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// ステートエフェクトマスター
    /// </summary>
    public class StateEffectMaster : ScmMaster<StateEffectMasterData>
    {

        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "state_effects.csv"; }
        }

        /// <summary>
        /// ステートエフェクトマスターインスタンス
        /// </summary>
        public static StateEffectMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly StateEffectMaster instance = new StateEffectMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StateEffectMaster()
        {
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, StateEffectMasterData> createMasterData()
        {
            // Returns a new empty dictionary on each call; this master builds no derived tables,
            // so every query goes through the inherited per-ID data.
            return new Dictionary<int, StateEffectMasterData>();
        }
    }
}
