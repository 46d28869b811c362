using Scm.Common.Master;

namespace Scm.Common.XwMaster {
    /// <summary>
    /// 実績タブマスターデータ
    /// </summary>
    public sealed class AchievementTabMaster : ScmMaster<AchievementTabMasterData> {
        /// <summary>ロードファイル名取得プロパティ</summary>
        public override string Filename {
            get {
                // The base class loads the master data from this file name, so renaming the file
                // means changing this string.
                return "xw_achievement_tabs.csv";
            }
        }

        /// <summary>実体</summary>
        private static readonly AchievementTabMaster instance = new AchievementTabMaster();
        /// <summary>実体取得プロパティ</summary>
        public static AchievementTabMaster Instance {
            get {
                // There is one shared instance, created when the class is first used; the private
                // constructor stops any other instance being made.
                return instance;
            }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        private AchievementTabMaster() {
        }

        /// <summary>
        /// マスタデータ作成
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Generic.Dictionary<int, AchievementTabMasterData> createMasterData() {
            // Starts from an empty dictionary; GetDisplayName only finds entries the base class
            // adds to masterData when loading the file.
            return new System.Collections.Generic.Dictionary<int, AchievementTabMasterData>();
        }

        /// <summary>
        /// 表示名取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns>表示用文字列</returns>
        public string GetDisplayName(int id) {
            AchievementTabMasterData data;
            // Returns the empty string for an unknown id, so callers cannot tell a missing tab
            // from one whose display name is empty.
            if (this.masterData.TryGetValue(id, out data)) {
                return data.DisplayName;
            } else
                return string.Empty;
        }
    }
}
