/*
 * Loads evolution price rows from a CSV into the base ID dictionary and into a second dictionary
 * keyed by Rank. ReadMasterData clears and rebuilds both. Every ID and every Rank must be unique,
 * or the load stops with an ArgumentException. TryGetMasterDataByRank reads only the rank
 * dictionary, so it finds nothing until a load has succeeded.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        public sealed class CharaEvolutionPriceMaster
                : ScmMaster<CharaEvolutionPriceMasterData> {
                // 単一インスタンス.
                private static readonly CharaEvolutionPriceMaster instance =
                    new CharaEvolutionPriceMaster();

                public override string Filename { get { return "xw_character_evolution_prices.csv"; } }

                /// <summary>
                /// ランクをキーにしたマスターデータ
                /// </summary>
                private Dictionary<int, CharaEvolutionPriceMasterData> rankDic =
                        new Dictionary<int, CharaEvolutionPriceMasterData>();

                //--------------------------------------------------
                CharaEvolutionPriceMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaEvolutionPriceMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaEvolutionPriceMasterData> createMasterData() {
                        return new Dictionary<int, CharaEvolutionPriceMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load, so rows removed from the CSV
                        // disappear.
                        base.masterData = createMasterData();		// メモリ削減のため都度生成する
                        base.masterData.Clear();
                        // Cleared together with masterData so that both dictionaries cover the
                        // same rows.
                        this.rankDic.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ
                        // When conversion fails, both dictionaries stay empty and the method
                        // returns false.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                foreach (string[] values in csvDic.Values) {
                                        CharaEvolutionPriceMasterData data =
                                            new CharaEvolutionPriceMasterData(values);
                                        try {
                                                // The ID insert runs first, so a duplicate ID throws
                                                // before the rank index is touched. A duplicate Rank
                                                // throws after the row's ID entry is already in
                                                // masterData.
                                                base.masterData.Add(data.ID, data);
                                                this.rankDic.Add(data.Rank, data);  // ランクをキーに.
                                        }
                                        catch (ArgumentException e)	// データの重複登録.
                                        {
                                                // The message names both the ID and the Rank because
                                                // either Add may have thrown. The original exception
                                                // is kept as the inner exception.
                                                throw new System.ArgumentException
                                                    (typeof(CharaRankMasterData) + " Id=" + data.ID + " or Rank=" + data.Rank + " overlaped.", e);
                                        }
                                }
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// Matches the rank exactly, with no fallback to the nearest rank. On a miss it
                /// returns false with data set to null.
                /// </summary>
                public bool TryGetMasterDataByRank(int rank, out CharaEvolutionPriceMasterData data) {
                        return this.rankDic.TryGetValue(rank, out data);
                }
        }
}
