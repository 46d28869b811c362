/*
 * Loads the initial slot table from a CSV and picks one row by a weighted draw over its
 * Probability column. ReadMasterData fills the base ID dictionary and a list of the same rows. It
 * insists that the weights add up to Cmn.PERMYRIAD, then sorts the list by ascending weight.
 * TryGetRandomMasterData scans that sorted list with a running sum, so it depends on a successful
 * load having run first.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        /// <summary>
        /// Only the single Instance exists, because the constructor is private.
        /// </summary>
        public sealed class CharaInitSlotMaster
                : ScmMaster<CharaInitSlotMasterData> {
                // 単一インスタンス.
                private static readonly CharaInitSlotMaster instance =
                    new CharaInitSlotMaster();

                public override string Filename { get { return "xw_character_init_slots.csv"; } }

                // 並び順確定済みリスト.
                private List<CharaInitSlotMasterData> masterDataList = new List<CharaInitSlotMasterData>();
                //--------------------------------------------------
                CharaInitSlotMaster() { }
                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaInitSlotMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaInitSlotMasterData> createMasterData() {
                        return new Dictionary<int, CharaInitSlotMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load so that earlier rows are
                        // dropped.
                        masterData = createMasterData();		// メモリ削減のため都度生成する
                        masterData.Clear();
                        // The list is rebuilt in step with masterData and gives the draw its fixed
                        // order.
                        masterDataList.Clear();
                        
                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ

                        // A failed conversion returns false and leaves both collections empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                // Adds up every row's weight for the total check after the loop.
                                int probability = 0;
                                
                                try {
                                        foreach (string[] values in csvDic.Values) {
                                                CharaInitSlotMasterData data =
                                                        new CharaInitSlotMasterData(values);
                                                // A duplicate ID throws ArgumentException here,
                                                // which ends the loop. Rows added before it remain.
                                                masterData.Add(data.ID, data);
                                                masterDataList.Add(data);
                                                probability += data.Probability;
                                        }
                                
                                }
                                catch (ArgumentException e)	// データの重複登録.
                                {
                                        // The caller still gets an ArgumentException, with the
                                        // duplicate-key error kept as the inner exception.
                                        throw new System.ArgumentException
                                            (typeof(CharaRankMasterData) + " Key overlap.", e);
                                }
                                
                                // If the total differs from Cmn.PERMYRIAD, the load throws after
                                // both collections are already filled, and the list stays
                                // unsorted.
                                if (probability != Cmn.PERMYRIAD) {
                                        throw new Exception("Invalid probability. value=" + probability);
                                }

                                // Sorted by ascending weight, so low-weight rows occupy the first
                                // bands of the cumulative scan.
                                masterDataList.Sort((CharaInitSlotMasterData a, CharaInitSlotMasterData b) =>
                                    {
                                            return a.Probability - b.Probability;
                                    });
                                return true;
                        }
                        return false;
                }
                
                /// <summary>
                /// Walks the sorted rows and returns the first whose cumulative sum reaches value.
                /// For example, with weights 25, 75 and the rest, values up to 25 give the first
                /// row and 26 to 100 give the second.
                /// </summary>
                public bool TryGetRandomMasterData(int value, out CharaInitSlotMasterData data)
                {
                        int probability = 0;
                        foreach (CharaInitSlotMasterData d in masterDataList) {
                                probability += d.Probability;
                                // The check is inclusive, so a value equal to the running total
                                // still selects the current row.
                                if (value <= probability) {
                                        data = d;
                                        return true;
                                }
                        }
                        // Reached when value is greater than the sum of all weights, or when no
                        // rows are loaded.
                        data = null;
                        return false;
                }
        }
}
