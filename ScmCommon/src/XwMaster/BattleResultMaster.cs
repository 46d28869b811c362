/*
 * Loads battle result rows through the inherited CSV reader, then adds one extra
 * default-constructed BattleResultMasterData under its own ID. After a successful read the
 * singleton table holds the file rows plus that one entry.
 */
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// バトル結果マスター
    /// </summary>
    public sealed class BattleResultMaster : Scm.Common.Master.ScmMaster<BattleResultMasterData>
    {
        #region ローカル変数定義
        private static readonly BattleResultMaster instance = new BattleResultMaster();
        #endregion

        #region プロパティ定義
        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_battle_results.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static BattleResultMaster Instance
        {
            get { return instance; }
        }
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private BattleResultMaster()
        {
        }
        #endregion

        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, BattleResultMasterData> createMasterData()
        {
            return new Dictionary<int, BattleResultMasterData>();
        }

        /// <summary>
        /// マスターデータ情報読込
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <result>読込成功ならtrue</result>
        public override bool ReadMasterData(string filePath)
        {
            // When the base read fails, false is returned and the extra entry is not added.
            if (!base.ReadMasterData(filePath))
                return false;

            var data = new BattleResultMasterData();
            // Dictionary.Add throws ArgumentException if the file already held a row with this
            // same ID, since the extra entry is added after all file rows.
            masterData.Add(data.ID, data);

            return true;
        }
    }
}
