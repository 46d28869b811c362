/*
 * Loads synchro elect count rows from a CSV and keeps two sorted views of the same rows. One list,
 * sorted by ascending Probability, drives the weighted draw in TryGetRandomMasterData. The other,
 * sorted by descending SynchroBonus, lets GetResult map a synchro bonus to a PowerupResult through
 * the highest threshold that bonus reaches. ReadMasterData must finish first. It rebuilds the base
 * ID dictionary and both lists and requires the weights to add up to Cmn.PERMYRIAD.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster {
        public sealed class CharaSynchroElectCountMaster
                : ScmMaster<CharaSynchroElectCountMasterData> {
                // 単一インスタンス.
                private static readonly CharaSynchroElectCountMaster instance =
                    new CharaSynchroElectCountMaster();

                public override string Filename { get { return "xw_character_synchro_elect_counts.csv"; } }

                // 並び順確定済みリスト.
                private List<CharaSynchroElectCountMasterData> permyriadList =
                    new List<CharaSynchroElectCountMasterData>();

                /// <summary>
                /// Holds the same rows as permyriadList. After loading, it is sorted by descending
                /// SynchroBonus for GetResult's threshold scan.
                /// </summary>
                private List<CharaSynchroElectCountMasterData> synchroBonusList =
                    new List<CharaSynchroElectCountMasterData>();

                //--------------------------------------------------
                CharaSynchroElectCountMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaSynchroElectCountMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaSynchroElectCountMasterData> createMasterData() {
                        return new Dictionary<int, CharaSynchroElectCountMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load, so stale rows are dropped.
                        masterData = createMasterData();		// メモリ削減のため都度生成する
                        masterData.Clear();
                        permyriadList.Clear();
                        // Both lists are cleared together with masterData so that all three views
                        // describe the same rows.
                        synchroBonusList.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ

                        // A failed conversion returns false and leaves all three collections
                        // empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                // Adds up the weights of every row for the check after the loop.
                                int probability = 0;

                                try {
                                        foreach (string[] values in csvDic.Values) {
                                                CharaSynchroElectCountMasterData data =
                                                    new CharaSynchroElectCountMasterData(values);
                                                // A repeated ID throws here. The catch turns it into
                                                // an ArgumentException, and rows added earlier stay
                                                // in all three collections.
                                                masterData.Add(data.ID, data);
                                                permyriadList.Add(data);
                                                synchroBonusList.Add(data);
                                                probability += data.Probability;
                                        }
                                }
                                catch (ArgumentException e)	// データの重複登録.
                                {
                                        throw new System.ArgumentException
                                            (typeof(CharaRankMasterData) + " Key overlap.", e);
                                }
                                
                                // The weights must add up to Cmn.PERMYRIAD so that every value
                                // from 1 to that total maps to a row. Otherwise the load throws
                                // before either list is sorted.
                                if (probability != Cmn.PERMYRIAD) {
                                        throw new Exception("Invalid probability. value=" + probability);
                                }

                                // Sorted by ascending weight for the cumulative draw.
                                permyriadList.Sort((CharaSynchroElectCountMasterData a, CharaSynchroElectCountMasterData b) =>
                                    {
                                            return a.Probability - b.Probability;
                                    });

                                synchroBonusList.Sort((CharaSynchroElectCountMasterData a, CharaSynchroElectCountMasterData b) =>
                                    {
                                            // Subtracting a from b gives descending order. The
                                            // first row that GetResult finds at or below value is
                                            // therefore the highest threshold reached.
                                            return b.SynchroBonus - a.SynchroBonus;
                                    });

                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// Returns the row whose cumulative band holds value. For example, with sorted
                /// weights 100, 200 and the rest, value 100 gives the first row and 101 to 300 give
                /// the second. Values above the total, or calls before a load, give false and null.
                /// </summary>
                public bool TryGetRandomMasterData(int value, out CharaSynchroElectCountMasterData data)
                {
                        int probability = 0;
                        foreach (CharaSynchroElectCountMasterData d in permyriadList) {
                                probability += d.Probability;
                                // The bound is inclusive, so the band edges belong to the lower
                                // row.
                                if (value <= probability) {
                                        data = d;
                                        return true;
                                }
                        }
                        
                        data = null;
                        return false;
                }

                /// <summary>
                /// 指定したシンクロボーナスでの強化結果取得
                /// </summary>
                public PowerupResult GetResult(int value)
                {
                        // For example, with thresholds 80, 50 and 0 in that order, value 60 skips
                        // 80 and returns the PowerupResult of the 50 row.
                        foreach(CharaSynchroElectCountMasterData d in synchroBonusList) {
                                if (value >= d.SynchroBonus) {
                                        return d.PowerupResult;
                                }
                        }
                        // Reached when value is below every SynchroBonus or when no rows are
                        // loaded.
                        return PowerupResult.Fail;
                }
        }
}
