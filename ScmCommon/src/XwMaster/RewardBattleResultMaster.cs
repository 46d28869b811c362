/*
 * Loads reward rows for battle outcomes and indexes them by battle field ID, then battle result,
 * then battle rank, next to the ID-keyed masterData. ReadMasterData resets both and routes every
 * row through addMasterData, which registers the row once for each result in its
 * BattleResult.ResultList. TryGetMasterData walks the three levels and at each one falls back to a
 * default key: field 0, result Lose, rank Undefiend. The index is filled only by a read, so
 * lookups before one find nothing.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    /// <summary>
    /// 報酬バトル結果マスター
    /// </summary>
    public sealed class RewardBattleResultMaster : Scm.Common.Master.ScmMaster<RewardBattleResultMasterData>
    {
        #region ローカル変数定義
        private static readonly RewardBattleResultMaster instance = new RewardBattleResultMaster();

        /// <summary>
        /// フィールドIDごとで分類した、報酬バトル結果データ。
        /// </summary>
        private Dictionary<int, Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>> categorizedDic = new Dictionary<int, Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>>();
        #endregion

        #region プロパティ定義
        /// <summary>
        /// マスターデータファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "xw_reward_battle_results.csv"; }
        }

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static RewardBattleResultMaster Instance
        {
            get { return instance; }
        }

        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RewardBattleResultMaster()
        {
        }
        #endregion

        /// <summary>
        /// Dictionaryを作成する
        /// </summary>
        protected override Dictionary<int, RewardBattleResultMasterData> createMasterData()
        {
            return new Dictionary<int, RewardBattleResultMasterData>();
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
            categorizedDic.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (var row in dic.Values)
                {
                    var data = new RewardBattleResultMasterData(row);
                    try
                    {
                    // addMasterDataの方が例外出やすい
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Raised for a repeated row ID, or for two rows sharing a field, a listed
                        // result and a rank; either way the message names the current row's ID.
                        throw new ArgumentException("RewardBattleResultMasterData Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// マスター情報登録処理
        /// </summary>
        private void addMasterData(RewardBattleResultMasterData data)
        {
            // Added first, so a repeated ID fails before the nested index changes; a
            // field/result/rank clash fails later, after this row is already in masterData.
            masterData.Add(data.ID, data);

            Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>> resultDic;

            // 辞書を生成する。
            if (!categorizedDic.TryGetValue(data.BattleFieldId, out resultDic))
            {
                resultDic = new Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>();
                categorizedDic.Add(data.BattleFieldId, resultDic);
            }
            // 各バトルリザルトごとに辞書を生成する。
            Dictionary<BattleRank, RewardBattleResultMasterData> rankDic;
            // Each listed result gets its own rank table; a row whose result list is empty sits in
            // masterData but cannot be found by TryGetMasterData.
            foreach (BattleResult battleResult in data.BattleResult.ResultList)
            {
                // If the rank already exists for this field and result, the rankDic.Add below
                // throws, after any earlier results in this row's list were indexed.
                if (!resultDic.TryGetValue(battleResult, out rankDic))
                {
                    rankDic = new Dictionary<BattleRank, RewardBattleResultMasterData>();
                    resultDic.Add(battleResult, rankDic);
                }

                // さらに、バトルランク毎に辞書を登録する。
                rankDic.Add(data.BattleRank, data);
            }
        }

        /// <summary>
        /// マスターデータを取得する
        /// </summary>
        /// <param name="battleFieldId">バトルフィールドID</param>
        /// <param name="result">バトル結果</param>
        /// <param name="rank">バトルランク</param>
        /// <param name="data">取得したデータ</param>
        /// <returns>取得成功ならtrue</returns>
        public bool TryGetMasterData(int battleFieldId, BattleResult result, BattleRank rank, out RewardBattleResultMasterData data)
        {
            // Set to null first so every false return leaves data null.
            data = null;

            // バトルフィールドID指定で取得
            Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>> resultDic;
            // Example: field 5 missing but field 0 present, so the field-0 table is searched with
            // the same result and rank.
            if (!categorizedDic.TryGetValue(battleFieldId, out resultDic))
            {
                // 取得できなかった場合は、バトルフィールドID指定無しで再度取得を試みる。
                if (!categorizedDic.TryGetValue(0, out resultDic))
                {
                    return false;
                }
            }

            // バトルリザルトで絞込み
            Dictionary<BattleRank, RewardBattleResultMasterData> rankDic;
            // Lose is tried only when the chosen field table lacks the requested result; if it
            // lacks both, the method fails without going back to field 0.
            if (!resultDic.TryGetValue(result, out rankDic))
            {
                // 取得できなかった場合は、バトルリザルト指定無しで再度取得を試みる。
                if (!resultDic.TryGetValue(BattleResult.Lose, out rankDic))
                {
                    return false;
                }
            }

            // バトルランクで絞込み
            if (!rankDic.TryGetValue(rank, out data))
            {
                // 取得できなかった場合は、バトルランク指定無しで再度取得を試みる。
                if (!rankDic.TryGetValue(BattleRank.Undefiend, out data))
                {
                    // Likewise, Undefiend is tried only when the exact rank is missing in the
                    // chosen result table, with no retry at a higher level.
                    return false;
                }
            }

            return true;
        }
    }
}
