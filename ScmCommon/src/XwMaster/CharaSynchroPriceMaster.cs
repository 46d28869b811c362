/*
 * Loads synchro price rows from a CSV into the base ID dictionary and into a dictionary keyed by
 * Rank. ReadMasterData clears and refills both on every call and stops with an ArgumentException
 * when an ID or a Rank repeats. TryGetMasterDataByRank reads only the rank dictionary, so prices
 * are found by exact rank after a successful load.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster {
        public sealed class CharaSynchroPriceMaster
                : ScmMaster<CharaSynchroPriceMasterData> {
                // 単一インスタンス.
                private static readonly CharaSynchroPriceMaster instance =
                    new CharaSynchroPriceMaster();

                public override string Filename { get { return "xw_character_synchro_prices.csv"; } }
                //--------------------------------------------------
                CharaSynchroPriceMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaSynchroPriceMaster Instance {
                        get { return instance; }
                }

                /// <summary>
                /// ランクごとのマスターデータ
                /// </summary>
                private Dictionary<int, CharaSynchroPriceMasterData> rankDic =
                        new Dictionary<int, CharaSynchroPriceMasterData>();

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaSynchroPriceMasterData> createMasterData() {
                        return new Dictionary<int, CharaSynchroPriceMasterData>();
                }

                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load so that rows removed from the
                        // CSV do not linger.
                        base.masterData = createMasterData();		// メモリ削減のため都度生成する
                        base.masterData.Clear();
                        // Cleared together with masterData so that the two dictionaries hold the
                        // same rows.
                        this.rankDic.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ
                        // When conversion fails, both dictionaries stay empty and the method
                        // returns false.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                foreach (string[] values in csvDic.Values) {
                                        CharaSynchroPriceMasterData data =
                                            new CharaSynchroPriceMasterData(values);

                                        try {
                                                // The ID goes in first. A repeated ID throws before
                                                // the rank entry is added, while a repeated Rank
                                                // throws after the ID entry is already stored.
                                                base.masterData.Add(data.ID, data);
                                                this.rankDic.Add(data.Rank, data);
                                        }
                                        catch (ArgumentException e) {// データの重複登録.
                                                // The message gives both the ID and the Rank because
                                                // either Add may have failed. The original error is
                                                // kept as the inner exception.
                                                throw new System.ArgumentException
                                                    (typeof(CharaRankMasterData) + " Id=" + data.ID + " or Rank=" + data.Rank + " overlaped.", e);
                                        }
                                }
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// 指定したランクのシンクロ価格を取得
                /// </summary>
                public bool TryGetMasterDataByRank(int rank, out CharaSynchroPriceMasterData data) {
                        // Only an exact rank matches. On a miss, data is null and the result is
                        // false.
                        return this.rankDic.TryGetValue(rank, out data);
                }
        }
}
