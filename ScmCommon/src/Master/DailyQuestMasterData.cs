/*
 * Builds one daily quest row from a master CSV line: the ID from cell 0 and a QuestType from cell
 * 1. Non-numeric cells become 0. A row with fewer than two cells is rethrown with its ID cell in
 * the message.
 */
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    /// <summary>
    /// One daily quest row: its quest type.
    /// </summary>
    public class DailyQuestMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly QuestType questType;

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// クエストの種類
        /// </summary>
        public QuestType QuestType { get { return questType; } }

        public DailyQuestMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // The integer is cast to QuestType unchecked, so a value outside the enum's
                // members is kept as it is. An unreadable cell gives QuestType value 0.
                this.questType = (QuestType)Utility.TryParseInt(masterData[(int)Column.QuestType], 0);
            }
            catch (System.IndexOutOfRangeException iore)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" DailyQuestMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" DailyQuestMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" DailyQuestMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" DailyQuestMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// The enum is declared after the constructor, but member order still gives the cell index:
        /// Id is 0 and QuestType is 1.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            QuestType,
        }
    }
}
