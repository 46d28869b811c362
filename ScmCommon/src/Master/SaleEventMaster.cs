/*
 * Looks up sale events in the master data loaded by the base ScmMaster logic, either by the time
 * an event covers or by the latest end time. Both methods scan every entry and return null when
 * nothing qualifies.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Master
{
    /// <summary>
    /// セールイベント設定のマスターデータを管理・提供するクラスです。
    /// </summary>
    public sealed class SaleEventMaster : ScmMaster<SaleEventMasterData>
    {
        #region Properties

        public override String Filename
        {
            get { return "sale_events.csv"; }
        }

        public static SaleEventMaster Instance
        {
            get { return instance; }
        }
        #endregion

        #region Constructor
        private SaleEventMaster() { }
        #endregion

        #region Methods

        public SaleEventMasterData GetByDateTime(DateTime dateTime)
        {
            foreach (var data in masterData.Values)
            {
                // The range is half-open: an event from 10:00 to 12:00 matches 11:59 but not
                // 12:00. When events overlap, the first entry in dictionary order wins.
                if (dateTime >= data.Start && dateTime < data.End)
                {
                    return data;
                }
            }

            return null;
        }

        public SaleEventMasterData GetLatest(DateTime dateTime)
        {
            SaleEventMasterData result = null;
            foreach (var data in masterData.Values)
            {
                // The strict > comparison keeps the first of several events that share the
                // greatest End.
                if (result == null || data.End > result.End)
                {
                    result = data;
                }
            }

            return result;
        }

        protected override Dictionary<int, SaleEventMasterData> createMasterData()
        {
            return new Dictionary<int, SaleEventMasterData>();
        }
        #endregion

        private static readonly SaleEventMaster instance = new SaleEventMaster();
    }
}
