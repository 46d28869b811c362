/*
 * Turns one row of common-setting master data into an immutable id, name and string value. The
 * constructor reads three of the row's five columns by index, skipping the ones at 1 and 3. It
 * rethrows column-count or format errors with the row's first column in the message.
 */
namespace Scm.Common.XwMaster
{
    /// <summary>
    /// CommonSettingマスターデータクラス
    /// </summary>
    public class CommonSettingMasterData : Master.IScmMasterData
    {
        /// <summary>
        /// CommonSetting用ID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 名称
        /// </summary>
        private readonly string name;
        public string Name { get { return this.name; } }

        /// <summary>
        /// 値
        /// </summary>
        private readonly string value;
        /// <summary>
        /// The value is kept as the raw column string, and any conversion to another type is left
        /// to the reader.
        /// </summary>
        public string Value { get { return this.value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">CommonSettingマスターデータ</param>
        public CommonSettingMasterData(string[] masterData)
        {
            try
            {
                //---[マスターデータ反映]---
                this.id = masterData[(int)Column.Id].TryParseInt();
                this.name = masterData[(int)Column.Name];
                // Value comes from index 4, so a row with fewer than five columns fails with the
                // wrapped IndexOutOfRangeException even though only three columns are read.
                this.value = masterData[(int)Column.Value];
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first column text names the failing row. An empty array has none, so it gets
                // its own message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CommonSettingMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" CommonSettingMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CommonSettingMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" CommonSettingMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        protected enum Column
        {
            Id = 0,
            /// <summary>
            /// Indexes 1 and 3 are named but not read by the constructor; they keep the later
            /// columns at their positions.
            /// </summary>
            _not_used_ServerSettingCategoryId = 1,
            Name = 2,
            _not_used_Description = 3,
            Value = 4,
        }
    }
}
