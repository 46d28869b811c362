/*
 * Parses one row of the sale event table into an id, start and end times, an image path and a
 * description text. Each field is read once in the constructor by Column position. Errors from
 * short or badly formatted rows are re-thrown with the row's first column.
 */
using System;

namespace Scm.Common.Master
{
    public class SaleEventMasterData : IScmMasterData
    {
        // フィールド
        #region Private Field

        readonly int id;
        readonly DateTime start;
        readonly DateTime end;
        readonly string imgPath;
        readonly string desc;
        #endregion
        
        // プロパティ
        #region Public Property

        /// <summary>
        /// マスターID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// イベント開始日時
        /// </summary>
        public DateTime Start { get { return start; } }

        /// <summary>
        /// イベント終了日時
        /// </summary>
        public DateTime End { get { return end; } }

        /// <summary>
        /// イベント画像のパス
        /// </summary>
        public string ImgPath { get { return imgPath; } }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Desc { get { return desc; } }

        #endregion

        // メソッド
        #region Constructor

        /// <summary>
        /// インスタンスを生成
        /// </summary>
        /// <param name="masterData"></param>
        public SaleEventMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // Start and End go through Utility.TryParseDateTime with no fallback argument.
                // They are parsed independently of each other.
                this.start = Utility.TryParseDateTime(masterData[(int)Column.Start]);
                this.end = Utility.TryParseDateTime(masterData[(int)Column.End]);
                this.imgPath = masterData[(int)Column.ImgPath];
                // Only the description is passed through Utility.ReplaceFormat; the image path is
                // kept as given.
                this.desc = Utility.ReplaceFormat(masterData[(int)Column.Desc]);
            }
            catch (IndexOutOfRangeException iore)
            {
                // The length check lets the message quote column 0 without a second exception on
                // an empty row.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" SaleEventMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SaleEventMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" SaleEventMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new FormatException(" SaleEventMasterData : Empty", fe);
                }
            }
        }

        #endregion

        /// <summary>
        /// Row layout is Id 0, Start 1, End 2, ImgPath 3 and Desc 4, so a row needs five entries.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Start,
            End,
            ImgPath,
            Desc,
        }
    }
}
