/*
 * Loads slot power-up rate rows from a CSV into the base dictionary, keyed by Rank rather than ID,
 * and serves them by rank. ReadMasterData replaces the dictionary on every call, and a repeated
 * Rank stops the load with an ArgumentException. TryGetMasterDataByRank is a plain base lookup
 * that uses the rank as the key.
 */
using System;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        public sealed class CharaSlotPowerupRateMaster
                : ScmMaster<CharaSlotPowerupRateMasterData> {
                // 単一インスタンス.
                private static readonly CharaSlotPowerupRateMaster instance =
                    new CharaSlotPowerupRateMaster();

                public override string Filename { get { return "xw_character_slot_powerup_rates.csv"; } }
                //--------------------------------------------------
                CharaSlotPowerupRateMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaSlotPowerupRateMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override System.Collections.Generic.Dictionary<int, CharaSlotPowerupRateMasterData> createMasterData() {
                        return new System.Collections.Generic.Dictionary<int, CharaSlotPowerupRateMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // A new dictionary is built on every load so that no rows from an earlier
                        // read remain.
                        masterData = createMasterData();		// メモリ削減のため都度生成する
                        masterData.Clear();

                        System.Collections.Generic.Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ

                        // When conversion fails, the method returns false and the dictionary stays
                        // empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                foreach (string[] values in csvDic.Values) {
                                        CharaSlotPowerupRateMasterData data =
                                            new CharaSlotPowerupRateMasterData(values);
                                        try {
                                                // Each Rank may appear only once, because a second
                                                // row with the same Rank makes Add throw.
                                                this.masterData.Add(data.Rank, data);  // ランクをキーに.
                                        }
                                        catch (ArgumentException e)	// データの重複登録.
                                        {
                                                // Rethrown with the clashing Rank in the message.
                                                // The original exception goes inside, and rows added
                                                // earlier stay.
                                                throw new System.ArgumentException
                                                    (typeof(CharaRankMasterData) + " Rank=" + data.Rank + " overlaped.", e);
                                        }
                                }
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// Correct only because rows are stored under Rank. On a miss it returns the base
                /// lookup's false result.
                /// </summary>
                public bool TryGetMasterDataByRank(int rank, out CharaSlotPowerupRateMasterData data)
                {
                        return this.TryGetMasterData(rank, out data);
                }
        }
}
