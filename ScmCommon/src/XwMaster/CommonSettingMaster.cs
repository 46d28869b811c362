/*
 * Keeps a single shared lookup from setting name to string value read from a CSV file.
 * ReadMasterData clears state, builds a CommonSettingMasterData per row and stores its Name and
 * Value in settingDictionary, which GetSettingValue then reads. The inherited masterData table is
 * replaced with an empty dictionary on each read and stays empty, so values are reachable only by
 * name.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 共通設定マスター
    /// </summary>
    public sealed class CommonSettingMaster : ScmMaster<CommonSettingMasterData>
    {
        #region ローカル変数定義
        /// <summary>
        /// The one shared instance; the private constructor prevents any other, so all callers see
        /// the same settings.
        /// </summary>
        private static readonly CommonSettingMaster instance = new CommonSettingMaster();

        /// <summary>
        /// 設定名 - 値の紐づけ用辞書データ
        /// </summary>
        private Dictionary<string, string> settingDictionary = new Dictionary<string, string>();
        #endregion

        #region プロパティ定義
        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_common_settings.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static CommonSettingMaster Instance
        {
            get { return instance; }
        }
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CommonSettingMaster()
        {
        }
        #endregion

        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, CommonSettingMasterData> createMasterData()
        {
            return new Dictionary<int, CommonSettingMasterData>();
        }

        /// <summary>
        /// マスターデータ情報読込
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <result>読込成功ならtrue</result>
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Emptying the name table first means a CSV that fails to convert returns false with
            // no settings left, and a reload never mixes old and new values.
            this.settingDictionary.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var row in dic.Values)
                {
                    var data = new CommonSettingMasterData(row);
                    try
                    {
                        // A second row with the same Name makes Add throw; the catch rethrows with
                        // the duplicated name appended, leaving the rows read before it loaded.
                        this.settingDictionary.Add(data.Name, data.Value);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(CommonSettingMasterData) + "Name Key overlaps." + data.Name, e);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        public string GetSettingValue(string name)
        {
            string value;
            if (this.settingDictionary.TryGetValue(name, out value))
                return value;

            // Missing names give an empty string, so callers that parse numbers from the value
            // must handle that case.
            return "";
        }
    }
}
