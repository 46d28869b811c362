/*
 * Login bonus rows are loaded through the base ReadMasterData and then re-indexed by Progress into
 * a second dictionary. GetByProgress reads only that index, so it returns nothing until a load has
 * succeeded. Both tables live on the single shared instance.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>ログインボーナスマスター</summary>
    public sealed class LoginBonusMaster : ScmMaster<LoginBonusMasterData>
    {
        public override string Filename
        {
            get
            {
                return "login_bonuses.csv";
            }
        }

        private static readonly LoginBonusMaster instance = new LoginBonusMaster();

        /// <summary>
        /// This is a secondary index from Progress to row, rebuilt by each successful
        /// ReadMasterData. It is empty before the first load.
        /// </summary>
        private Dictionary<int, LoginBonusMasterData> _lookupTable = new Dictionary<int, LoginBonusMasterData>();

        public static LoginBonusMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>ログインボーナスの一覧</summary>
        public IEnumerable<LoginBonusMasterData> LoginBonuses
        {
            get
            {
                return this.masterData.Values;
            }
        }

        /// <summary>
        /// This counts rows, not the largest Progress value. For example, rows with Progress 1, 2
        /// and 5 give 3.
        /// </summary>
        public int MaxDayCount
        {
            get
            {
                return this.masterData.Count;
            }
        }

        public LoginBonusMasterData GetByProgress(int progress)
        {
            LoginBonusMasterData data;

            // When no row has this progress, TryGetValue leaves data at its default, and that
            // default is returned.
            this._lookupTable.TryGetValue(progress, out data);

            return data;
        }

        public override bool ReadMasterData(string filePath)
        {
            // When the base load fails, the previous lookup table is kept as it was.
            if (!base.ReadMasterData(filePath))
            {
                return false;
            }

            // 参照テーブル構築
            this._lookupTable.Clear();
            foreach (var master in this.masterData.Values)
            {
                // Add throws ArgumentException when two rows share a Progress, which leaves the
                // table holding only the rows added before that point.
                this._lookupTable.Add(master.Progress, master);
            }

            return true;
        }

        private LoginBonusMaster()
        {
        }

        protected override Dictionary<int, LoginBonusMasterData> createMasterData()
        {
            return new Dictionary<int, LoginBonusMasterData>();
        }
    }
}
