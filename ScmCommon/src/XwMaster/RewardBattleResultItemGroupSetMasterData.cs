/*
 * Maps one master row to a link between a reward-battle-result id and a reward-item-group id,
 * along with the row's own id. The constructor parses three integer columns by index and rethrows
 * column-count or format errors with the row's first column in the message. The fields are
 * readonly, so the link never changes after construction.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 報酬戦闘結果アイテムグループセットマスターデータクラス
    /// </summary>
    public class RewardBattleResultItemGroupSetMasterData : IScmMasterData
    {
        /// <summary>
        /// 報酬アイテムグループセットID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 報酬戦闘結果報酬ID
        /// </summary>
        private readonly int rewardBattleResultId;
        public int RewardBattleResultId { get { return this.rewardBattleResultId; } }

        /// <summary>
        /// 報酬アイテムグループID
        /// </summary>
        private readonly int rewardItemGroupId;
        public int RewardItemGroupId { get { return this.rewardItemGroupId; } }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">RewardBattleResultItemGroupSet用マスターデータ</param>
        public RewardBattleResultItemGroupSetMasterData(string[] masterData)
        {
            try
            {
                // マスターデータ反映
                this.id = masterData[(int)RewardBattleResultItemGroupSetMasterData.Column.Id].TryParseInt();
                this.rewardBattleResultId = masterData[(int)RewardBattleResultItemGroupSetMasterData.Column.RewardBattleResultId].TryParseInt();
                // A row with fewer than three columns fails here with the wrapped
                // IndexOutOfRangeException.
                this.rewardItemGroupId = masterData[(int)RewardBattleResultItemGroupSetMasterData.Column.RewardItemGroupId].TryParseInt();
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first column, read as text, names the failing row. An empty array gets its
                // own message because it has no first column.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" RewardBattleResultItemGroupSetMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" RewardBattleResultItemGroupSetMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" RewardBattleResultItemGroupSetMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" RewardBattleResultItemGroupSetMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// These are column indexes within a row, and all three columns are parsed with
        /// TryParseInt.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            RewardBattleResultId = 1,
            RewardItemGroupId = 2,
        }
    }
}
