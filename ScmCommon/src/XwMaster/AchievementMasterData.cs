/*
 * Builds one achievement definition from a row of master text and joins it to three other masters
 * during construction. Fields are read by position from Column. The category code then selects an
 * AchievementCategoryMasterData, the period id selects an optional AchievementPeriodMasterData,
 * and the achievement's own id selects a list of AchievementItemSetMasterData. A missing category
 * or item-set list stops construction with a plain Exception, while a missing period leaves the
 * period-based properties at null or 0. The occur script is kept as text and handed to a caller's
 * compiler through CompileOccurScript.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    public class AchievementMasterData : IScmMasterData
    {

        //////////////////////// カラム番号定義
        private enum Column : byte
        {
            /// <summary>
            /// Positions run from Id 0 to AchievementTabId 14, so a row needs fifteen fields.
            /// </summary>
            Id = 0,
            Title,
            AchievementCategoryId,
            SortId,
            PrevAchievementId,
            Description,
            AchievementPeriodId,
            LowerPlayerGradeTitleId,
            UpperPlayerGradeTitleId,
            OccurScript,
            AchievementCountId,
            CountThreshold,
            SecretFlag,
            DisableFlag,
            AchievementTabId
        }

        /////////////////////// プロパティ
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string title;
        public string Title { get { return title; } }

        private readonly AchievementCategory category;
        public AchievementCategory Category { get { return category; } }

        private readonly AchievementCategoryMasterData categoryMaster;
        public AchievementCategoryMasterData CategoryMaster { get { return categoryMaster; } }

        private readonly int sortId;
        public int SortId { get { return sortId; } }

        private readonly int prevAchievementId;
        public int PrevAchievementId { get { return prevAchievementId; } }

        private readonly string description;
        public string Description { get { return description; } }

        /// <summary>
        /// Used only to look up periodMaster in the constructor; the period's values are exposed
        /// through Start, End and RewardReceiveDays, not through this id.
        /// </summary>
        private readonly int achievementPeriodId;

        private readonly int lowerPlayerGradeTitleId;
        public int LowerPlayerGradeTitleId { get { return lowerPlayerGradeTitleId; } }

        private readonly int upperPlayerGradeTitleId;
        public int UpperPlayerGradeTitleId { get { return upperPlayerGradeTitleId; } }

        private readonly string occurScript;
        public string OccurScript { get { return occurScript; } }

        protected readonly int countId;
        public int CountId { get { return countId; } }

        private readonly int countThreshold;
        public int CountThreshold { get { return countThreshold; } }

        private readonly bool secretFlag;
        public bool SecretFlag { get { return secretFlag; } }

        private readonly bool disableFlag;
        public bool DisableFlag { get { return disableFlag; } }

        private readonly int tabId;
        public int TabId { get { return tabId; } }

        private readonly AchievementPeriodMasterData periodMaster;
        /// <summary>
        /// With no matching period row these getters fall back, so Start and End return null and
        /// RewardReceiveDays returns 0.
        /// </summary>
        public DateTime? Start { get { return periodMaster == null ? null : periodMaster.Start; } }
        public DateTime? End { get { return periodMaster == null ? null : periodMaster.End; } }
        public int RewardReceiveDays { get { return periodMaster == null ? 0: periodMaster.RewardReceiveDays; } }

        /// <summary>
        /// Starts as an empty list, but the constructor passes this field as an out argument, so
        /// after construction it holds whatever list the item-set master assigned.
        /// </summary>
        private readonly List<AchievementItemSetMasterData> itemSetList = new List<AchievementItemSetMasterData>();
        public List<AchievementItemSetMasterData> ItemSetList { get { return itemSetList; } }


        ////////////////////////// コンストラクタ
        public AchievementMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.title = masterData[(int)Column.Title];
                // The value is parsed as an int and narrowed to byte before the enum cast; outside
                // a checked context only the low byte is kept, so 258 becomes category 2.
                this.category = (AchievementCategory)(byte)Utility.TryParseInt(masterData[(int)Column.AchievementCategoryId]);
                this.sortId = Utility.TryParseInt(masterData[(int)Column.SortId]);
                this.prevAchievementId = Utility.TryParseInt(masterData[(int)Column.PrevAchievementId]);
                this.description = masterData[(int)Column.Description];
                this.achievementPeriodId = Utility.TryParseInt(masterData[(int)Column.AchievementPeriodId]);
                this.lowerPlayerGradeTitleId = Utility.TryParseInt(masterData[(int)Column.LowerPlayerGradeTitleId]);
                this.upperPlayerGradeTitleId = Utility.TryParseInt(masterData[(int)Column.UpperPlayerGradeTitleId]);
                this.occurScript = masterData[(int)Column.OccurScript];
                this.countId = Utility.TryParseInt(masterData[(int)Column.AchievementCountId]);
                this.countThreshold = Utility.TryParseInt(masterData[(int)Column.CountThreshold]);
                // As with DisableFlag on the next line, only a field that parses to 1 means true.
                this.secretFlag = Utility.TryParseInt(masterData[(int)Column.SecretFlag]) == 1;
                this.disableFlag = Utility.TryParseInt(masterData[(int)Column.DisableFlag]) == 1;
                this.tabId = Utility.TryParseInt(masterData[(int)Column.AchievementTabId]);

                // The category master is searched by the same byte code, so it must already hold
                // that row when this constructor runs. The plain Exception thrown here is not
                // caught by the handlers below and reaches the caller unchanged.
                if (!AchievementCategoryMaster.Instance.TryGetMasterData((byte)this.category, out this.categoryMaster))
                {
                    throw new Exception("AchievementCategoryMasterData not found. Id=" + this.id);
                }
                // A missing period is not an error: periodMaster is set to null, and the Start,
                // End and RewardReceiveDays getters then use their fallback values.
                if (!AchievementPeriodMaster.Instance.TryGetMasterData(this.achievementPeriodId, out this.periodMaster))
                {
                    this.periodMaster = null;
                }
                // The search key is this achievement's own id, not a column value. A false result
                // throws, so a row with no item-set list cannot be loaded.
                if (!AchievementItemSetMaster.Instance.TryGetMasterDataList(this.id, out this.itemSetList))
                {
                    throw new Exception("AchievementItemSetMasterData not found. Id=" + this.id);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                // Only index and format errors are wrapped here; the lookup exceptions above pass
                // through as thrown.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" AchievementMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AchievementMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" AchievementMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" AchievementMasterData : Empty", e);
                }
            }
        }

        /// <summary>
        /// Passes this achievement's id and its raw occur script to the supplied delegate. Nothing
        /// is compiled or stored here, and a null delegate throws NullReferenceException.
        /// </summary>
        public void CompileOccurScript(Action<int, string> compiler)
        {
            compiler(ID, this.occurScript);
        }
    }
}
