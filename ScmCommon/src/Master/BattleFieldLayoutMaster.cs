/*
 * Loads battle field layout rows from a CSV into one shared instance and keeps them both by row ID
 * in masterData and grouped by BattleFieldID. ReadMasterData rebuilds both maps from scratch. It
 * skips rows marked Disable and passes each kept row through AddMapData before the ID-keyed add.
 * Callers can then fetch all of a battlefield's rows at once by its ID.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    public sealed class BattleFieldLayoutMaster : ScmMaster<BattleFieldLayoutMasterData>
    {
        public override string Filename
        {
            get
            {
                return "battle_field_layouts.csv";
            }
        }

        public static BattleFieldLayoutMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The outer key is BattleFieldID and the inner key is row ID; for rows ID 10 and 11 on
        /// field 1 and ID 12 on field 2, this holds {1: {10, 11}, 2: {12}}.
        /// </summary>
        private Dictionary<int, Dictionary<int, BattleFieldLayoutMasterData>> battleFieldIdMasterData = new Dictionary<int, Dictionary<int, BattleFieldLayoutMasterData>>();

        private BattleFieldLayoutMaster() { }

        /// <summary>
        /// The private constructor and this static field make Instance the only object, so both
        /// maps are shared by every caller.
        /// </summary>
        private static readonly BattleFieldLayoutMaster instance = new BattleFieldLayoutMaster();

        protected override Dictionary<int, BattleFieldLayoutMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // Both maps are emptied before parsing so a second call does not mix in rows from an
            // earlier file; if conversion fails, false is returned and both maps stay empty.
            masterData = createMasterData();
            masterData.Clear();
            battleFieldIdMasterData.Clear();

            Dictionary<int, string[]> stringArrayDic;
            if (Utility.ConvertCSVToDictionary(filePath, out stringArrayDic))
            {
                BattleFieldLayoutMasterData data;

                // 各データにする
                foreach (string[] strArr in stringArrayDic.Values)
                {
                    data = new BattleFieldLayoutMasterData(strArr);
                    if (data.Disable)
                    {
                        continue;
                    }

                    // The row enters the battlefield grouping before the duplicate-ID check, so when
                    // masterData.Add throws, a duplicate ID from another battlefield is already in
                    // its group; one from the same battlefield was skipped there.
                    AddMapData(data);

                    try
                    {
                        masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(BattleFieldLayoutMasterData) + " Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 設定
        /// </summary>
        private void AddMapData(BattleFieldLayoutMasterData data)
        {
            try
            {
                // A group is created the first time a BattleFieldID is seen, then the row is
                // placed in it under its own ID.
                if (!battleFieldIdMasterData.ContainsKey(data.BattleFieldID))
                {
                    battleFieldIdMasterData.Add(data.BattleFieldID, new Dictionary<int, BattleFieldLayoutMasterData>());
                }

                Dictionary<int, BattleFieldLayoutMasterData> dic;
                if (battleFieldIdMasterData.TryGetValue(data.BattleFieldID, out dic))
                {
                    if (!dic.ContainsKey(data.ID))
                    {
                        dic.Add(data.ID, data);
                    }
                }
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(typeof(BattleFieldLayoutMasterData) + "BattleFieldID Key overlaps." + data.ID, e);
            }
        }

        /// <summary>
        /// バトルフィールドIDからマスタデータを取得する
        /// </summary>
        public bool TryGetMastarDataByBattleFieldId(int battleFieldId, out Dictionary<int, BattleFieldLayoutMasterData> dic)
        {
            // On success dic is the grouping's own inner dictionary, not a copy, so changes to it
            // show in later lookups; on failure it is null.
            return battleFieldIdMasterData.TryGetValue(battleFieldId, out dic);
        }
    }

}
