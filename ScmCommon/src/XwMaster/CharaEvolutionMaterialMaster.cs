/*
 * Loads evolution material rows from a CSV and indexes them three ways. The base dictionary holds
 * them by ID. A nested dictionary holds lists of rows, keyed by character master ID and then by
 * rank. A third map keeps the highest rank seen for each character. ReadMasterData clears all
 * three and sends each parsed row through addMasterData once its ID insert succeeds.
 * TryGetMasterDataList returns every row for one character and rank, and GetMaxRank reports a
 * character's top rank, both as of the last load.
 */
using System;
using System.Collections.Generic;

using Scm.Common.Master;

namespace Scm.Common.XwMaster {
        public sealed class CharaEvolutionMaterialMaster
                : ScmMaster<CharaEvolutionMaterialMasterData> {
                // 単一インスタンス.
                private static readonly CharaEvolutionMaterialMaster instance =
                    new CharaEvolutionMaterialMaster();

                public override string Filename { get { return "xw_character_evolution_materials.csv"; } }

                // 有効なマスターデータの二次元リスト.
                private Dictionary<int, Dictionary<int, List<CharaEvolutionMaterialMasterData>>> characterRankListDic =
                        new Dictionary<int, Dictionary<int, List<CharaEvolutionMaterialMasterData>>>();

                /// <summary>
                /// Maps a character master ID to the largest Rank among its rows. Only
                /// addMasterData fills it.
                /// </summary>
                private Dictionary<int, int> rankDic = new Dictionary<int, int>();

                //--------------------------------------------------
                CharaEvolutionMaterialMaster() { }

                //--------------------------------------------------
                /// <summary>
                /// 単一インスタンス取得.
                /// </summary>
                public static CharaEvolutionMaterialMaster Instance {
                        get { return instance; }
                }

                //--------------------------------------------------
                /// <summary>
                /// インスタンス生成
                /// （decendent で just-in-time 静的インスタンスを使用する場合、
                /// ScmMaster::ScmMaster() が呼ばれる前に decendent のコンストラクタを呼び出してしまうため、
                /// 繰り返し OnDestroy が呼ばれ、エラーとなってしまうことを理由に本関数を用意）
                /// </summary>
                protected override Dictionary<int, CharaEvolutionMaterialMasterData> createMasterData() {
                        return new Dictionary<int, CharaEvolutionMaterialMasterData>();
                }

                //--------------------------------------------------
                /// <summary>
                /// マスターデータ読み込み
                /// </summary>
                public override bool ReadMasterData(string filePath) {
                        // Replaced on every load so that stale rows cannot remain.
                        base.masterData = createMasterData();		// メモリ削減のため都度生成する
                        base.masterData.Clear();
                        this.characterRankListDic.Clear();
                        // Both derived indexes are cleared together with masterData so that all
                        // three describe the same rows.
                        this.rankDic.Clear();

                        Dictionary<int, string[]> csvDic;	// CSV 読み込み用データ
                        // If conversion fails, the method returns false and every index stays
                        // empty.
                        if (Utility.ConvertCSVToDictionary(filePath, out csvDic)) {
                                CharaEvolutionMaterialMasterData data;

                                // CSV から読みだしたリストを加工し、キャラクター・ランクごとのリストに収める.
                                foreach (string[] values in csvDic.Values) {
                                        data = new CharaEvolutionMaterialMasterData(values);
                                        try {
                                                // The ID insert comes first, so a duplicate ID
                                                // throws here, before the row reaches the nested
                                                // indexes.
                                                base.masterData.Add(data.ID, data);

                                                this.addMasterData(data);
                                        }
                                        catch (ArgumentException e)	// データの重複登録.
                                        {
                                                // Rethrown as an ArgumentException that names the
                                                // row's ID, with the original as the inner
                                                // exception. Rows read earlier stay loaded.
                                                throw new System.ArgumentException
                                                    (typeof(CharaEvolutionMaterialMasterData) + " addMaterData failed. Id=" + data.ID, e);
                                        }
                                }
                                return true;
                        }
                        return false;
                }

                /// <summary>
                /// Files one row under its character and rank, creating the inner dictionary and
                /// list on first use, so several rows can share the same character and rank.
                /// </summary>
                private void addMasterData(CharaEvolutionMaterialMasterData data) {
                        Dictionary<int, List<CharaEvolutionMaterialMasterData>> characterDic;
                        if (!characterRankListDic.TryGetValue(data.CharacterMasterId, out characterDic)) {
                                characterDic = new Dictionary<int, List<CharaEvolutionMaterialMasterData>>();
                                characterRankListDic.Add(data.CharacterMasterId, characterDic);
                        }
                        
                        List<CharaEvolutionMaterialMasterData> list;
                        if (!characterDic.TryGetValue(data.Rank, out list)) {
                                list = new List<CharaEvolutionMaterialMasterData>();
                                characterDic.Add(data.Rank, list);
                        }
                        
                        // Within a list, rows keep the order in which csvDic.Values yields them.
                        list.Add(data);

                        // 最大ランク保持
                        if (rankDic.ContainsKey(data.CharacterMasterId)) {
                                rankDic[data.CharacterMasterId] = Math.Max(rankDic[data.CharacterMasterId], data.Rank);
                        } else {
                                rankDic.Add(data.CharacterMasterId, data.Rank);
                        }
                }
                
                // リストを返しつつ、データがあったか返す
                public bool TryGetMasterDataList(int characterMasterId, int rank, out List<CharaEvolutionMaterialMasterData> list) {
                        Dictionary<int, List<CharaEvolutionMaterialMasterData>> characterDic;
                        // For an unknown character, the out list is a new empty list and the
                        // method returns false.
                        if (characterRankListDic.TryGetValue(characterMasterId, out characterDic)) {
                                // For a known character with a missing rank,
                                // Dictionary.TryGetValue sets list to null and returns false.
                                // Callers therefore cannot count on a non-null list when the
                                // result is false.
                                return characterDic.TryGetValue(rank, out list);
                        } else {
                                list = new List<CharaEvolutionMaterialMasterData>();
                                return false;
                        }
                }

        /// <summary>
        /// Returns the highest rank recorded for the character. It returns 1 when the character has
        /// no material rows or nothing is loaded.
        /// </summary>
        public int GetMaxRank(int characterMasterId) {
            int rank;
            if (rankDic.TryGetValue(characterMasterId, out rank)) {
                return rank;
            } else {
                return 1;
            }
        }
        }
}
