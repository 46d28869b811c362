/*
 * Reads state-effect level rows straight from CSV without the inherited reader. Each row is stored
 * both by its own ID and in a two-level table keyed by StateEffectID, then Level. The two-key
 * TryGetMasterData answers from that table. A duplicate ID or a duplicate effect-and-level pair
 * aborts the load with an ArgumentException, leaving the tables holding only the rows read before
 * it.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// ステートエフェクトレベルマスター
    /// </summary>
    public class StateEffectLevelMaster : ScmMaster<StateEffectLevelMasterData>
    {
        /// <summary>
        /// 外部ファイル名
        /// </summary>
        public override string Filename
        {
            get { return "state_effect_levels.csv"; }
        }

        /// <summary>
        /// ステートエフェクトレベルマスターインスタンス
        /// </summary>
        public static StateEffectLevelMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly StateEffectLevelMaster instance = new StateEffectLevelMaster();

        /// <summary>
        /// ステートレベルマスターデータ
        /// </summary>
        private Dictionary<int, Dictionary<int, StateEffectLevelMasterData>> levelMasterData = new Dictionary<int, Dictionary<int, StateEffectLevelMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StateEffectLevelMaster()
        {
        }

        /// <summary>
        /// マスターデータ保持用コレクションの作成
        /// </summary>
        /// <returns>マスターデータコレクション</returns>
        protected override Dictionary<int, StateEffectLevelMasterData> createMasterData()
        {
            return new Dictionary<int, StateEffectLevelMasterData>();
        }

        /// <summary>
        /// マスターデータ読み込み
        /// </summary>
        ///<param name="filePath">ファイルパス</param>
        public override bool ReadMasterData(string filePath)
        {
            // A fresh per-ID dictionary replaces the old one and the level table is emptied, so a
            // CSV read failure returns false with both tables empty.
            masterData = createMasterData();
            masterData.Clear();
            levelMasterData.Clear();

            Dictionary<int, string[]> csv;
            if (!Utility.ConvertCSVToDictionary(filePath, out csv))
            {
                return false;
            }

            foreach (var row in csv.Values)
            {
                // Each CSV row array is turned into a data object by its constructor; the keys of
                // csv are not used.
                var data = new StateEffectLevelMasterData(row);

                try
                {
                    // Dictionary.Add throws on a repeated ID; the error is rethrown with the type
                    // name and the ID, keeping the original as the inner exception.
                    this.masterData.Add(data.ID, data);
                }
                catch (ArgumentException e)
                {
                    throw new ArgumentException(typeof(StateEffectLevelMasterData) + "Key overlaps." + data.ID, e);
                }

                try
                {
                    Dictionary<int, StateEffectLevelMasterData> levelDic;
                    // Rows ID 1 (effect 3, level 1) and ID 2 (effect 3, level 2) give {3: {1:
                    // row1, 2: row2}}. A row ID 9 with effect 3, level 2 passes the ID check but
                    // throws here.
                    if (levelMasterData.TryGetValue(data.StateEffectID, out levelDic))
                    {
                        levelDic.Add(data.Level, data);
                    }
                    else
                    {
                        levelDic = new Dictionary<int, StateEffectLevelMasterData>();
                        levelDic.Add(data.Level, data);
                        levelMasterData.Add(data.StateEffectID, levelDic);
                    }
                }
                catch (ArgumentException e)
                {
                    throw new ArgumentException(
                        typeof(StateEffectLevelMasterData) + "StateEffectId=" + data.StateEffectID + " and Level= " + data.Level + " Dic Key overlaps.", e
                        );
                }

            }
            return true;
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="stateEffectId">ステートエフェクトID</param>
        /// <param name="level">レベル</param>
        /// <param name="data">ステートエフェクトレベルマスターデータ</param>
        /// <returns>取得に成功したら真→それ以外は偽</returns>
        public bool TryGetMasterData(int stateEffectId,int level, out StateEffectLevelMasterData data)
        {
            // data starts as null, so an unknown effect ID returns false with null; an unknown
            // level also yields null from the inner TryGetValue.
            data = null;
            Dictionary<int, StateEffectLevelMasterData> levelDic;
            if (levelMasterData.TryGetValue(stateEffectId,out levelDic))
            {
                return levelDic.TryGetValue(level,out data);
            }

            return false;

        }
    }
}
