/*
 * Builds a reward definition for a battle outcome from one master row: an id, a name, a
 * battlefield id, a battle-result id and a battle rank. During construction it also pulls in the
 * matching BattleResultMasterData from BattleResultMaster. It fetches the list of reward item
 * group ids from RewardBattleResultItemGroupSetMaster in the same way. Whatever those two masters
 * hold at that moment is what this row keeps. Column-count and format errors are rethrown with the
 * row's first column in the message.
 */
using System.Collections.Generic;
using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 報酬戦闘結果マスターデータクラス
    /// </summary>
    public class RewardBattleResultMasterData : IScmMasterData
    {
        /// <summary>
        /// 報酬戦闘結果ID
        /// </summary>
        private readonly int id;
        public int ID { get { return this.id; } }

        /// <summary>
        /// 報酬戦闘結果名
        /// </summary>
        private readonly string name;
        public string Name { get { return this.name; } }

        /// <summary>
        /// 戦場ID
        /// </summary>
        private readonly int battleFieldId;
        public int BattleFieldId { get { return this.battleFieldId; } }

        /// <summary>
        /// 戦闘結果ID
        /// </summary>
        private readonly int battleResultId;

        /// <summary>
        /// 戦闘のランク
        /// </summary>
        private readonly BattleRank battleRank;
        public BattleRank BattleRank { get { return this.battleRank; } }

        /// <summary>
        /// 戦闘結果
        /// </summary>
        private readonly BattleResultMasterData battleResultMasterData;
        public BattleResultMasterData BattleResult { get { return this.battleResultMasterData; } }

        /// <summary>
        /// 報酬アイテムグループIDリスト
        /// </summary>
        private readonly List<int> rewardItemGroupIdList;
        /// <summary>
        /// This class keeps the reference it is given, and the getter returns that same list.
        /// </summary>
        public List<int> RewardItemGroupIdList { get { return this.rewardItemGroupIdList; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterData">RewardBattleResult用マスターデータ</param>
        public RewardBattleResultMasterData(string[] masterData)
        {
            try
            {
                // マスターデータ反映
                this.id = masterData[(int)RewardBattleResultMasterData.Column.Id].TryParseInt();
                this.name = masterData[(int)RewardBattleResultMasterData.Column.Name];
                this.battleFieldId = masterData[(int)RewardBattleResultMasterData.Column.BattleFieldId].TryParseInt();
                this.battleResultId = masterData[(int)RewardBattleResultMasterData.Column.BattleResultId].TryParseInt();
                // The rank number is cast directly to BattleRank, so a value without a matching
                // member is stored without error.
                this.battleRank = (BattleRank)masterData[(int)Column.BattleRankId].TryParseInt();

                // 戦闘結果取得
                BattleResultMaster.Instance.TryGetMasterData(this.battleResultId, out this.battleResultMasterData);
                // The group ids are looked up by this row's own id, not by battleResultId. Like
                // the battle-result lookup just above, the result reflects that master's contents
                // at construction time.
                this.rewardItemGroupIdList = RewardBattleResultItemGroupSetMaster.Instance.GetRewardItemGroupIdList(this.id);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first column text identifies the row in the rethrown message. An empty array
                // has no such column, so it gets a separate message.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" RewardBattleResultMasterData : Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" RewardBattleResultMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" RewardBattleResultMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" RewardBattleResultMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// カラムリスト
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// These are indexes within a row. BattleRankId is 4, so a row needs at least five
            /// columns.
            /// </summary>
            Id = 0,
            Name = 1,
            BattleFieldId = 2,
            BattleResultId = 3,
            BattleRankId = 4,
        }
    }
}
