/*
 * Loads the evolution bonus table from a CSV and lets callers pick one row by a weighted random
 * draw. ReadMasterData rebuilds the base ID dictionary and a separate list. It requires the
 * Probability column to add up to Cmn.PERMYRIAD and sorts the list by ascending Probability.
 * TryGetRandomMasterData then walks that list, adding up weights until the caller's value falls
 * inside a row's band. Both methods share the list through the singleton, so a reload changes what
 * later draws see.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        /// <summary>
        /// Only the single Instance exists, because the constructor is private.
        /// </summary>
        public sealed class CharaEvolutionBonusMaster
                : ScmMaster<CharaEvolutionBonusMasterData> {
                // 単一インスタンス.
                private static readonly CharaEvolutionBonusMaster instance =
                    new CharaEvolutionBonusMaster();

                public override string Filename { get { return "xw_character_evolution_bonuses.csv"; } }

                // 並び順確定済みリスト
                private List<CharaEvolutionBonusMasterData> masterDataList =
                        new List<CharaEvolutionBonusMasterData>();

                //--------------------------------------------------
                CharaEvolutionBonusMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaEvolutionBonusMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaEvolutionBonusMasterData> createMasterData() {
                        return new Dictionary<int, CharaEvolutionBonusMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load, so no rows from an earlier read
                        // survive.
                        masterData = createMasterData();		// メモリ削減のため都度生成する
                        masterData.Clear();
                        // The list is kept beside masterData because the draw needs a fixed order,
                        // and a dictionary does not give one.
                        masterDataList.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ

                        // When conversion fails, the method returns false and both collections
                        // stay empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                // Running total of all row weights, checked once every row has
                                // been added.
                                int probability = 0;

                                try {
                                        foreach (string[] values in csvDic.Values) {
                                                CharaEvolutionBonusMasterData data =
                                                        new CharaEvolutionBonusMasterData(values);
                                                // A repeated ID makes Dictionary.Add throw
                                                // ArgumentException, which is caught below. Rows
                                                // added before it stay in both collections.
                                                masterData.Add(data.ID, data);
                                                masterDataList.Add(data);
                                                probability += data.Probability;
                                        }
                                }
                                catch (ArgumentException e)	// データの重複登録.
                                {
                                        // The caller still gets an ArgumentException, with the
                                        // original error kept as the inner exception.
                                        throw new System.ArgumentException
                                            (typeof(CharaRankMasterData) + " Key overlap.", e);
                                }

                                // The weights must add up to exactly Cmn.PERMYRIAD so that every
                                // value from 1 up to that total lands on some row in
                                // TryGetRandomMasterData.
                                if (probability != Cmn.PERMYRIAD) {
                                        throw new Exception("Invalid probability. value=" + probability);
                                }

                                // Sorted by ascending weight, so the rarest rows take the lowest
                                // bands of the cumulative scan.
                                masterDataList.Sort((CharaEvolutionBonusMasterData a, CharaEvolutionBonusMasterData b) =>
                                    {
                                            return a.Probability - b.Probability;
                                    });
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// Returns the row whose cumulative band holds value. For example, with sorted
                /// weights 10, 40 and the rest, value 10 gives the first row and 11 to 50 give the
                /// second. A value above the total, or a call before a successful load, gives false
                /// and null.
                /// </summary>
                public bool TryGetRandomMasterData(int value, out CharaEvolutionBonusMasterData data)
                {
                        int probability = 0;
                        foreach (CharaEvolutionBonusMasterData d in masterDataList) {
                                probability += d.Probability;
                                // The bound is inclusive: a value equal to the running sum still
                                // belongs to the current row.
                                if (value <= probability) {
                                        data = d;
                                        return true;
                                }
                        }
                        data = null;
                        return false;
                }
        }
}
