/*
 * Serves display text rows loaded by the inherited reader, either by plain ID or through a
 * four-level tag table, optionally filling placeholders with string.Format. ReadMasterData must
 * run before any lookup, and it rebuilds the tag table from masterData on every call. Format
 * failures are reported by a false result and by ErrorString, which keeps the last exception text.
 * The ID-based GetText overloads that take replacement values return true with an empty string for
 * an unknown ID, while the tag lookups and the plain GetText overloads return false.
 */
using Scm.Common.GameParameter;
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// テキストマスター
    /// </summary>
    public class TextMaster : ScmMaster<TextMasterData>
    {
        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "texts.csv"; }
        }

        /// <summary>
        /// 表示テキストマスターインスタンス
        /// </summary>
        public static TextMaster Instance
        {
            get
            {
                return instance;
            }
        }
        private static TextMaster instance = new TextMaster();

        private const int ONELINE_STRING = 10;
        /// <summary>
        /// Holds the text of the last FormatException caught by a formatting lookup. It is never
        /// reset on success, so it describes the most recent failure, not the latest call.
        /// </summary>
        private string errorString;
        public string ErrorString
        {
            get { return errorString; }
            private set { errorString = value; }
        }

        /// <summary>
        /// Maps CategoryId, then TagId1, TagId2 and TagId3, to one row; built by ReadMasterData and
        /// read by GetTextByTagAll.
        /// </summary>
        private Dictionary<int,
          Dictionary<int, Dictionary<int,
            Dictionary<int, TextMasterData>>>>

          _lookupTable =

            new Dictionary<int,
                Dictionary<int, Dictionary<int,
                    Dictionary<int, TextMasterData>>>>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TextMaster()
        {
            // Starts empty so that ErrorString is never null before the first failure.
            ErrorString = "";
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, TextMasterData> createMasterData()
        {
            return new Dictionary<int, TextMasterData>();
        }

        /// <summary>
        /// 指定 ID の TextMasterData を取得する。
        /// 見つからなかった場合は textMaster に null を格納して false を返す。
        /// </summary>
        /// <param name="id">取得する ID</param>
        /// <param name="textMaster">取得した TextMasterData</param>
        /// <returns>見つかったら True</returns>
        private bool TryGetMasterData(int id, out TextMasterData textMaster)
        {
            // Private lookup used by every ID-based GetText here; a miss leaves textMaster null.
            if (masterData.TryGetValue(id, out textMaster))
            {
                return true;
            }

            textMaster = null;
            return false;
        }

        /// <summary>
        /// TextMaster のデータを置き換えて返す。id に対応する CSV レコードが無い場合
        /// 空文字列を返す。
        /// </summary>
        /// <param name="id">取得する ID（旧）</param>
        /// <param name="replace">置き換え情報</param>
        /// <param name="outString">取得した TextMaster.Text</param>
        /// <returns>置き換えに失敗したら False</returns>
        public bool GetText(int id, string[] replace, out string outString)
        {
            outString = null;
            TextMasterData textMaster;
            // An unknown ID keeps this empty string and the method still returns true, so a
            // missing record cannot be told apart from an empty text.
            string result = "";
            if (TryGetMasterData(id, out textMaster))
            {
                try
                {
                    // The string[] is used directly as the format argument array: Text "{0} pts"
                    // with replace ["12"] gives "12 pts". With an empty array, {0} has no argument
                    // and FormatException is thrown. Only FormatException is caught here.
                    result = string.Format(textMaster.Text, replace);
                }
                catch (FormatException e)
                {
                    ErrorString = e.ToString();
                    // On a format failure outString stays null, not empty.
                    return false;
                }
            }

            outString = result;
            return true;
        }

        /// <summary>
        /// TextMaster のデータを置き換えて返す。id に対応する CSV レコードが無い場合
        /// 空文字列を返す。
        /// </summary>
        /// <param name="id">取得する ID（旧）</param>
        /// <param name="language">出力するデータの言語</param>
        /// <param name="replace">置き換え情報</param>
        /// <param name="outString">取得した TextMaster.Text</param>
        /// <returns>置き換えに失敗したら False</returns>
        public bool GetText(int id, Language language, string[] replace, out string outString)
        {
            outString = null;

            TextMasterData textMaster;
            string result = "";
            if (TryGetMasterData(id, out textMaster))
            {
                try
                {
                    // Works the same as the overload above, but the template comes from the row's
                    // text for the given language.
                    result = string.Format(textMaster.GetText(language), replace);
                }
                catch (FormatException e)
                {
                    ErrorString = e.ToString();
                    return false;
                }
            }

            outString = result;
            return true;
        }

        /// <summary>
        /// TextMaster のデータを返す。置き換え処理は行わない。
        /// id に対応する CSV レコードが無い場合 false を返す。
        /// また、id に対応する Text の置き換えを行いたい場合はオーバーロードメソッドを利用すると良い。
        /// </summary>
        /// <param name="id">取得する ID（旧）</param>
        /// <param name="outString">取得した TextMaster.Text</param>
        /// <returns>見つかったら True</returns>
        public bool GetText(int id, out string outString)
        {

            // Set before the lookup, so a miss returns false with an empty string rather than
            // null.
            outString = "";

            TextMasterData textMaster;
            if (!TryGetMasterData(id, out textMaster))
            {
                return false;
            }
            // The raw Text is returned, with any braces in it left as they are.
            outString = textMaster.Text;
            return true;
        }

        /// <summary>
        /// TextMaster のデータを返す。置き換え処理は行わない。
        /// id に対応する CSV レコードが無い場合 false を返す。
        /// また、id に対応する Text の置き換えを行いたい場合はオーバーロードメソッドを利用すると良い。
        /// </summary>
        /// <param name="id">取得する ID（旧）</param>
        /// <param name="language">出力するデータの言語</param>
        /// <param name="outString">取得した TextMaster.Text</param>
        /// <returns>見つかったら True</returns>
        public bool GetText(int id, Language language, out string outString)
        {
            outString = string.Empty;

            TextMasterData textMaster;

            if (!TryGetMasterData(id, out textMaster))
            {
                return false;
            }
            // Returns the row's text for that language, with no placeholder replacement.
            outString = textMaster.GetText(language);
            return true;
        }

        public override bool ReadMasterData(string filePath)
        {
            // Emptied first, so a failed read leaves the tag table empty rather than holding
            // entries from an earlier load.
            _lookupTable.Clear();

            // 読み込みの実行

            if (!base.ReadMasterData(filePath))
            {
                return false;
            }


            // ルックアップテーブルの初期化
            foreach (KeyValuePair<int, TextMasterData> masterDatum in masterData)
            {
                // Each level is created the first time it is needed, so rows that share a prefix
                // of tags share the same inner dictionaries.
                Dictionary<int, Dictionary<int, Dictionary<int, TextMasterData>>> tag1Lookup;
                if (!_lookupTable.TryGetValue(masterDatum.Value.CategoryId, out tag1Lookup))
                {
                    tag1Lookup = new Dictionary<int, Dictionary<int, Dictionary<int, TextMasterData>>>();
                    _lookupTable.Add(masterDatum.Value.CategoryId, tag1Lookup);
                }
                Dictionary<int, Dictionary<int, TextMasterData>> tag2Lookup;
                if (!tag1Lookup.TryGetValue(masterDatum.Value.TagId1, out tag2Lookup))
                {
                    tag2Lookup = new Dictionary<int, Dictionary<int, TextMasterData>>();
                    tag1Lookup.Add(masterDatum.Value.TagId1, tag2Lookup);
                }
                Dictionary<int, TextMasterData> tag3LookUp;
                if (!tag2Lookup.TryGetValue(masterDatum.Value.TagId2, out tag3LookUp))
                {
                    tag3LookUp = new Dictionary<int, TextMasterData>();
                    tag2Lookup.Add(masterDatum.Value.TagId2, tag3LookUp);
                }
                // The indexer is used rather than Add, so two rows with the same four tag values
                // do not throw. The row enumerated later overwrites the earlier one here, while
                // both stay reachable by ID.
                tag3LookUp[masterDatum.Value.TagId3] = masterDatum.Value;
            }

            return true;
        }

        public bool GetTextByTagAll(int categoryId, int tagId1, int? tagId2, int? tagId3, string[] replace, out string outString)
        {
            outString = string.Empty;

            Dictionary<int, Dictionary<int, Dictionary<int, TextMasterData>>> categoryLookup;
            // Each level is checked in turn; any missing key returns false with outString empty.
            if (!_lookupTable.TryGetValue(categoryId, out categoryLookup))
            {
                return false;
            }
            Dictionary<int, Dictionary<int, TextMasterData>> tagId1Lookup;
            if (!categoryLookup.TryGetValue(tagId1, out tagId1Lookup))
            {
                return false;
            }
            // Omitted tags fall back to 0, so rows meant for GetTextByTag1 are expected to carry
            // TagId2 and TagId3 of 0. GetTextByTag1(3, 7, ...) reads [3][7][0][0].
            var tid2 = tagId2.HasValue ? tagId2.Value : 0;
            var tid3 = tagId3.HasValue ? tagId3.Value : 0;

            Dictionary<int, TextMasterData> tagId2Lookup;
            if (!tagId1Lookup.TryGetValue(tid2, out tagId2Lookup))
            {
                return false;
            }
            TextMasterData textMaster;
            if (!tagId2Lookup.TryGetValue(tid3, out textMaster))
            {
                return false;
            }
            try
            {
                // Unlike the ID-based GetText, a found row that fails to format returns false,
                // with outString still empty and ErrorString set.
                outString = string.Format(textMaster.Text, replace);
                return true;
            }
            catch (FormatException e)
            {
                ErrorString = e.ToString();
                return false;
            }
        }

        public bool GetTextByTag1(int categoryId, int tagId1, string[] replace, out string outString)
        {
            // Both lower tags are left out, so both read as 0.
            return GetTextByTagAll(categoryId, tagId1, null, null, replace, out outString);
        }

        public bool GetTextByTag12(int categoryId, int tagId1, int tagId2, string[] replace, out string outString)
        {
            // TagId3 is left out and reads as 0.
            return GetTextByTagAll(categoryId, tagId1, tagId2, null, replace, out outString);
        }

        public bool GetTextByTag12(int categoryId, int tagId1, int tagId2, int tagId3, string[] replace, out string outString)
        {
            // All four keys are given, so nothing falls back to 0.
            return GetTextByTagAll(categoryId, tagId1, tagId2, tagId3, replace, out outString);
        }
    }
}
