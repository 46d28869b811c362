/*
 * Loads rows that link a reward battle result ID to an item group ID and keeps two views of them:
 * masterData keyed by row ID, and rewardBattleResultDic mapping each reward battle result ID to
 * the list of its item group IDs. ReadMasterData resets both tables and feeds each row through
 * addMasterData, which fills them together. GetRewardItemGroupIdList reads only the grouped view,
 * in the order rows were enumerated during the read.
 */
using System.Collections.Generic;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 報酬バトル結果アイテムグループセットマスター
    /// </summary>
    public sealed class RewardBattleResultItemGroupSetMaster : Scm.Common.Master.ScmMaster<RewardBattleResultItemGroupSetMasterData>
    {
        #region ローカル変数定義
        private static readonly RewardBattleResultItemGroupSetMaster instance = new RewardBattleResultItemGroupSetMaster();

        /// <summary>
        /// 報酬バトル結果とアイテムグループの紐づけ用辞書データ
        /// </summary>
        private Dictionary<int, List<int>> rewardBattleResultDic = new Dictionary<int, List<int>>();
        #endregion

        #region プロパティ定義
        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_reward_battle_result_item_group_sets.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static RewardBattleResultItemGroupSetMaster Instance
        {
            get { return instance; }
        }
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RewardBattleResultItemGroupSetMaster()
        {
        }
        #endregion

        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, RewardBattleResultItemGroupSetMasterData> createMasterData()
        {
            return new Dictionary<int, RewardBattleResultItemGroupSetMasterData>();
        }

        /// <summary>
        /// マスターデータ情報読込
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        /// <result>読込成功ならtrue</result>
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Both tables are emptied before parsing, so a read that returns false leaves them
            // empty rather than holding an earlier load.
            rewardBattleResultDic.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var row in dic.Values)
                {
                    var data = new RewardBattleResultItemGroupSetMasterData(row);
                    try
                    {
                        // addMasterDataの方が例外出やすい
                        addMasterData(data);
                    }
                    catch (System.ArgumentException e)
                    {
                        // Only a repeated row ID can throw here, from masterData.Add; the grouping
                        // step cannot, because it adds a key only after TryGetValue found none.
                        throw new System.ArgumentException("RewardBattleResultItemGroupSetMasterData Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// マスター情報登録処理
        /// </summary>
        private void addMasterData(RewardBattleResultItemGroupSetMasterData data)
        {
            // Adding to masterData first means a duplicate ID throws before the grouping table is
            // touched, so the rejected row reaches no list.
            masterData.Add(data.ID, data);

            // 報酬バトル結果とアイテムグループの紐づけ用辞書データ更新
            List<int> itemGroupList;
            if (!this.rewardBattleResultDic.TryGetValue(data.RewardBattleResultId, out itemGroupList))
            {
                itemGroupList = new List<int>();
                this.rewardBattleResultDic.Add(data.RewardBattleResultId, itemGroupList);
            }

            itemGroupList.Add(data.RewardItemGroupId);
        }

        /// <summary>
        /// アイテム抽選グループ(中ID)のリストを取得する
        /// </summary>
        public List<int> GetRewardItemGroupIdList(int rewardBattleResultId)
        {
            List<int> itemGroupList;
            if (this.rewardBattleResultDic.TryGetValue(rewardBattleResultId, out itemGroupList))
                return itemGroupList;

            // Unknown IDs get a fresh empty list; known IDs get the stored list itself, so
            // changing it alters what later calls return.
            return new List<int>();
        }
    }
}
