/*
 * Holds one row of text for a character speech-bubble button: its own ID, the ID of the button it
 * belongs to, and the button text in four languages. The constructor reads six cells by Column
 * index and parses the two IDs with a fallback of 0. Each text cell is passed through
 * Utility.ReplaceFormat before it is stored, so the properties return the processed text rather
 * than the raw cell. Too-short rows and any FormatException during reading are rethrown with the
 * first cell of the row attached.
 */
namespace Scm.Common.Master
{
    public class CharaButtonDescMasterData : IScmMasterData
    {
        /// <summary>
        /// 列定義
        /// </summary>
        private enum Column : byte
        {
            /// <summary>マスタID</summary>
            Id = 0,
            /// <summary>キャラクター吹き出しボタンのマスタID</summary>
            CharaButtonId,
            /// <summary>吹き出しボタンの文</summary>
            Desc,
            /// <summary>吹き出しボタンの文（英語）</summary>
            DescEnglish,
            /// <summary>吹き出しボタンの文（中国語・繁体記号）</summary>
            DescChineseTraditional,
            /// <summary>吹き出しボタンの文（中国語・簡体記号）</summary>
            DescChineseSimplified,
        }

        /// <summary>マスタID</summary>
        private readonly int id;
        /// <summary>キャラクター吹き出しボタンのマスタID</summary>
        private readonly int charaButtonId;
        /// <summary>吹き出しボタンの文</summary>
        private readonly string desc;
        /// <summary>吹き出しボタンの文（英語）</summary>
        private readonly string descEnglish;
        /// <summary>吹き出しボタンの文（中国語・繁体記号）</summary>
        private readonly string descChineseTraditional;
        /// <summary>吹き出しボタンの文（中国語・簡体記号）</summary>
        private readonly string descChineseSimplified;

        /// <summary>
        /// マスタID
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// キャラクター吹き出しボタンのマスタID
        /// </summary>
        public int CharaButtonId { get { return this.charaButtonId; } }

        /// <summary>
        /// 吹き出しボタンの文
        /// </summary>
        public string Desc { get { return this.desc; } }

        /// <summary>
        /// 吹き出しボタンの文（英語）
        /// </summary>
        public string DescEnglish { get { return this.descEnglish; } }

        /// <summary>
        /// 吹き出しボタンの文（中国語・繁体記号）
        /// </summary>
        public string DescChineseTraditional { get { return this.descChineseTraditional; } }

        /// <summary>
        /// 吹き出しボタンの文（中国語・簡体記号）
        /// </summary>
        public string DescChineseSimplified { get { return this.descChineseSimplified; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">master record</param>
        public CharaButtonDescMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                this.charaButtonId = Utility.TryParseInt(masterData[(byte)(Column.CharaButtonId)], 0);
                // All four text cells go through the same ReplaceFormat call. The last one read
                // sits at index 5, so a row needs at least six cells. A five-cell row fails only
                // after the first three texts have been processed, and no object is produced.
                this.desc = Utility.ReplaceFormat(masterData[(byte)(Column.Desc)]);
                this.descEnglish = Utility.ReplaceFormat(masterData[(byte)(Column.DescEnglish)]);
                this.descChineseTraditional = Utility.ReplaceFormat(masterData[(byte)(Column.DescChineseTraditional)]);
                this.descChineseSimplified = Utility.ReplaceFormat(masterData[(byte)(Column.DescChineseSimplified)]);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first cell is read only when the array is non-empty, because indexing an
                // empty array here would throw again from inside the catch. The caught exception
                // is passed on as the inner one.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaButtonDescMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" CharaButtonDescMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaButtonDescMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" CharaButtonDescMasterData : Empty", e);
                }
            }
        }
    }
}
