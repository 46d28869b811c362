/*
 * Turns one master row into a reward item entry: its own id, the reward item group it belongs to,
 * the item id, a stack count and a probability value. The constructor parses all five columns as
 * integers by index. It rethrows column-count or format errors with the row's first column in the
 * message.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 報酬アイテムマスターデータクラス
    /// </summary>
    public class RewardItemMasterData : IScmMasterData
    {
        /// <summary>
        /// 報酬アイテムグループID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 報酬アイテムグループ
        /// </summary>
        private readonly int rewardItemGroupId;
        public int RewardItemGroupId { get { return this.rewardItemGroupId; } }

        /// <summary>
        /// アイテムID
        /// </summary>
        private readonly int itemId;
        public int ItemId { get { return this.itemId; } }

        /// <summary>
        /// スタック数
        /// </summary>
        private readonly int stack;
        public int Stack { get { return this.stack; } }

        /// <summary>
        /// アイテムの出現確率
        /// </summary>
        private readonly int probability;
        /// <summary>
        /// This is stored as the raw integer from the row; how it is weighed against other entries
        /// of the same group is up to the code that reads it.
        /// </summary>
        public int Probability { get { return this.probability; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">RewardItem用マスターデータ</param>
        public RewardItemMasterData(string[] masterData)
        {
            try
            {
                // マスターデータ反映
                this.id = masterData[(int)RewardItemMasterData.Column.Id].TryParseInt();
                this.rewardItemGroupId = masterData[(int)RewardItemMasterData.Column.RewardItemGroupId].TryParseInt();
                this.itemId = masterData[(int)RewardItemMasterData.Column.ItemId].TryParseInt();
                // Stack is the count given with the item. No range check is made, so zero or
                // negative values pass through.
                this.stack = masterData[(int)RewardItemMasterData.Column.Stack].TryParseInt();
                this.probability = masterData[(int)RewardItemMasterData.Column.Probability].TryParseInt();
            }
            catch (System.IndexOutOfRangeException e)
            {
                // A row shorter than five columns ends up here, and the first column text
                // identifies the row in the rethrown message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" RewardItemGroupMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" RewardItemGroupMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" RewardItemGroupMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" RewardItemGroupMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// These are column indexes within a row; the highest one is 4.
            /// </summary>
            Id = 0,
            RewardItemGroupId = 1,
            ItemId = 2,
            Stack = 3,
            Probability = 4,
        }
    }
}
