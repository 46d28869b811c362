/*
 * Builds an immutable bot name entry from one master row of string cells. Cell 0 is parsed as the
 * integer ID with a fallback of 0, and cell 1 is kept as the name exactly as read. The constructor
 * is the only place the readonly fields are set, and read failures are rethrown with the row's
 * first cell in the message.
 */
namespace Scm.Common.Master
{
    public class BotNameMasterData : IScmMasterData
    {
        /// <summary>
        /// 列定義
        /// </summary>
        private enum Column : byte
        {
            /// <summary>マスタID</summary>
            Id = 0,
            /// <summary>プレイヤー名</summary>
            Name,
        }

        /// <summary>マスタID</summary>
        private readonly int id;
        /// <summary>プレイヤー名</summary>
        private readonly string name;

        /// <summary>
        /// マスタID
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// プレイヤー名
        /// </summary>
        public string Name { get { return this.name; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">master record</param>
        public BotNameMasterData(string[] masterData)
        {
            // A row needs at least 2 cells: a 1-cell row throws on the name read and is reported
            // with that single cell. A null array throws NullReferenceException, which neither
            // catch handles, so it reaches the caller unchanged.
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                this.name = masterData[(byte)(Column.Name)];
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BotNameMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BotNameMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BotNameMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BotNameMasterData : Empty", e);
                }
            }
        }
    }
}
