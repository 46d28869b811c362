/*
 * Parses one row of the restricted-word table into an id and a word. It is a two-column record
 * whose read errors are re-thrown with the row's first column.
 */
namespace Scm.Common.Master
{
    public class ChinaNgWordMasterData : IScmMasterData
    {
        // フィールド
        #region Private Field

        readonly int id;
        readonly string word;
        
        #endregion
        
        // プロパティ
        #region Public Property

        /// <summary>
        /// マスターID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// 禁止ワード
        /// </summary>
        public string Word { get { return word; } }

        #endregion

        // メソッド
        #region Constructor

        /// <summary>
        /// インスタンスを生成
        /// </summary>
        /// <param name="masterData"></param>
        public ChinaNgWordMasterData(string[] masterData)
        {
            try
            {
                // Indexes with a byte cast of Column. A byte widens to int as an array index, so
                // the positions match the int casts used elsewhere.
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                // The column named Name supplies the Word value.
                this.word = masterData[(byte)Column.Name];
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // The length check keeps the message from reading index 0 of an empty row.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" ChinaNgWordMasterData:Num Of Column Error " + masterData[(byte)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" ChinaNgWordMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" ChinaNgWordMasterData : " + masterData[(byte)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" ChinaNgWordMasterData : Empty", fe);
                }
            }
        }

        #endregion

        /// <summary>
        /// This enum is protected rather than private, so derived classes can use the same column
        /// positions.
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,
            Name,
        }
    }
}
