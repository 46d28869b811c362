using System.Collections.Generic;
using System.Linq;

using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// キャラクタマスタ
    /// </summary>
    public sealed class CharaMaster : ScmMaster<CharaMasterData>
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly CharaMaster instance = new CharaMaster();
        /// <summary>
        /// ファイル名
        /// </summary>
        public override string Filename { get { return "xw_characters.csv"; } }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharaMaster Instance { get { return instance; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CharaMaster() { }

        /// <summary>
        /// マスタデータ辞書を生成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, CharaMasterData> createMasterData()
        {
            // Rows are loaded by the base class's ReadMasterData, which this class does not
            // override.
            return new Dictionary<int, CharaMasterData>();
        }

        /// <summary>
        /// リストを取得
        /// </summary>
        /// <returns></returns>
        public List<CharaMasterData> GetCharaMasterDataList()
        {
            // Returns a new list on each call, in dictionary enumeration order.
            return masterData.Values.ToList();
        }

        /// <summary>
        /// 指定したキャラIDが存在するか
        /// </summary>
        public bool IsValidId(int id)
        {
            // True only for IDs that were loaded from the last read.
            return masterData.ContainsKey(id);
        }
    }
}
