/*
 * Parses one row of a two-column gift code table into an id and a name. Short or badly formatted
 * rows are re-thrown with the row's first column added.
 */
namespace Scm.Common.Master
{
    public class GiftCodeMasterData : IScmMasterData
    {
        // フィールド
        #region Private Field

        readonly int id;
        readonly string name;
        
        #endregion
        
        // プロパティ
        #region Public Property

        /// <summary>
        /// マスターID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// クーポン名
        /// </summary>
        public string Name { get { return name; } }

        #endregion

        // メソッド
        #region Constructor

        /// <summary>
        /// インスタンスを生成
        /// </summary>
        /// <param name="masterData"></param>
        public GiftCodeMasterData(string[] masterData)
        {
            try
            {
                // The id column goes through Utility.TryParseInt with 0 as the second argument;
                // the name is stored as given.
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // Column 0 is quoted only when the row has entries; on an empty row, reading it
                // inside this handler would throw again.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" RewardMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" RewardMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" RewardMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" RewardMasterData : Empty", fe);
                }
            }
        }

        #endregion

        /// <summary>
        /// Row layout is Id at 0 and Name at 1, so a row needs two entries.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Name,
        }
    }
}
