/*
 * Parses one achievement period row: an id, a name, optional start and end times and a count of
 * reward-receiving days. Dates are parsed with DateTime.TryParse, so a blank or unreadable date
 * becomes null instead of an error. AchievementMasterData passes these values on through its own
 * Start, End and RewardReceiveDays. Missing columns and number-format errors are rethrown with the
 * class name and, when there is one, the row's id text.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public class AchievementPeriodMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            /// <summary>
            /// Positions are Id 0, Name 1, Start 2, End 3 and RewardReceiveDays 4, so a row must
            /// have all five fields even when its dates are blank.
            /// </summary>
            Id = 0,
            Name,
            Start,
            End,
            RewardReceiveDays
        }


        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly DateTime? start;
        public DateTime? Start { get { return start; } }

        private readonly DateTime? end;
        public DateTime? End { get { return end; } }

        private readonly int rewardReceiveDays;
        public int RewardReceiveDays { get { return rewardReceiveDays; } }


        public AchievementPeriodMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.name = masterData[(int)Column.Name];
                // This is read before the dates even though it is the last column, so a four-field
                // row fails here before any date is parsed.
                this.rewardReceiveDays = Utility.TryParseInt(masterData[(int)Column.RewardReceiveDays]);

                DateTime dateTime;
                // TryParse uses the current culture's date formats, so the same text can parse on
                // one machine and give null on another.
                if (DateTime.TryParse(masterData[(int)Column.Start], out dateTime))
                {
                    this.start = dateTime;
                }
                else
                {
                    this.start = null;
                }

                // The dateTime local is reused from the start-date parse; on failure end is set to
                // null explicitly, whatever TryParse left in the local.
                if (DateTime.TryParse(masterData[(int)Column.End], out dateTime))
                {
                    this.end = dateTime;
                }
                else
                {
                    this.end = null;
                }
            }
            catch (IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" AchievementPeriodMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AchievementPeriodMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" AchievementPeriodMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" AchievementPeriodMasterData : Empty", e);
                }
            }
        }
    }
}
