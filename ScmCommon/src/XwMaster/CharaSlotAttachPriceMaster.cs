/*
 * Loads slot attach price rows from a CSV and serves them by rank. ReadMasterData rebuilds the
 * base dictionary on every call and inserts each row under its Rank. TryGetMasterDataByRank passes
 * the rank straight to the base lookup. Two rows with the same Rank stop the load with an
 * ArgumentException.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        /// <summary>
        /// Singleton table of slot attach prices. Unlike CharaEvolutionPriceMaster and
        /// CharaSynchroPriceMaster, the base dictionary itself is keyed by Rank and not by ID.
        /// </summary>
        public sealed class CharaSlotAttachPriceMaster
                : ScmMaster<CharaSlotAttachPriceMasterData> {
                // 単一インスタンス.
                private static readonly CharaSlotAttachPriceMaster instance =
                    new CharaSlotAttachPriceMaster();

                public override string Filename { get { return "xw_character_slot_attach_prices.csv"; } }
                //--------------------------------------------------
                CharaSlotAttachPriceMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaSlotAttachPriceMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaSlotAttachPriceMasterData> createMasterData() {
                        return new Dictionary<int, CharaSlotAttachPriceMasterData>();
                }
                
                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // Replaced on every load, so a rank dropped from the CSV is no longer
                        // found.
                        masterData = createMasterData();		// メモリ削減のため都度生成する
                        masterData.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ

                        // A failed conversion returns false and leaves the dictionary empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                foreach (string[] values in csvDic.Values) {
                                        CharaSlotAttachPriceMasterData data =
                                            new CharaSlotAttachPriceMasterData(values);
                                        try {
                                                // A duplicate Rank makes Add throw. Rows added
                                                // before it remain in masterData.
                                                this.masterData.Add(data.Rank, data);  // ランクをキーに.
                                        }
                                        catch (ArgumentException e)	// データの重複登録.
                                        {
                                                // Rethrown with the clashing Rank in the message and
                                                // the original error kept as the inner exception.
                                                throw new System.ArgumentException
                                                    (typeof(CharaRankMasterData) + " Rank=" + data.Rank + " overlaped.", e);
                                        }
                                }
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// This lookup works because masterData is keyed by Rank. Passing an ID here would
                /// instead match a rank with the same number.
                /// </summary>
                public bool TryGetMasterDataByRank(int rank, out CharaSlotAttachPriceMasterData data)
                {
                        return this.TryGetMasterData(rank, out data);
                }
        }
}
