/*
 * Builds a read-only achievement counter definition from one row of master text. The constructor
 * reads fields at the positions in Column, parses the id, two timing codes and a flag, and keeps
 * the name and script text as given. Index and format failures are rethrown with the class name
 * and, when available, the row's id text, wrapping the original exception.
 */
using System;
using Scm.Common.Master;
using Scm.Common.GameParameter;

namespace Scm.Common.XwMaster
{
    public class AchievementCountMasterData : IScmMasterData
    {

        //////////////////////// カラム番号定義
        private enum Column : byte
        {
            /// <summary>
            /// Positions run from Id 0 to Script 5, so a row needs six fields, and inserting a
            /// member shifts the index of every member after it.
            /// </summary>
            Id = 0,
            Name,
            CountTimingId,
            ResetTimingId,
            ResetAtBattleFlag,
            Script,
        }

        /////////////////////// プロパティ
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly AchievementCountTiming countTiming;
        public AchievementCountTiming CountTiming { get { return countTiming; } }

        private readonly AchievementResetTiming resetTiming;
        public AchievementResetTiming ResetTiming { get { return resetTiming; } }

        private readonly bool resetAtBattleFlag;
        public bool ResetAtBattleFlag { get { return resetAtBattleFlag; } }

        private readonly string script;
        public string Script { get { return script; } }

        ////////////////////////// コンストラクタ
        public AchievementCountMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.name = masterData[(int)Column.Name];
                // The parsed byte is cast straight to the enum with no range check, so a code with
                // no named member still becomes an AchievementCountTiming value; ResetTiming below
                // works the same way.
                this.countTiming = (AchievementCountTiming)Utility.TryParseByte(masterData[(int)Column.CountTimingId]);
                this.resetTiming = (AchievementResetTiming)Utility.TryParseByte(masterData[(int)Column.ResetTimingId]);
                // Only a field that parses to exactly 1 gives true, so 0, 2 and -1 all give false.
                this.resetAtBattleFlag = Utility.TryParseInt(masterData[(int)Column.ResetAtBattleFlag]) == 1;
                this.script = masterData[(int)Column.Script];
            }
            catch (IndexOutOfRangeException e)
            {
                // On an empty row, reading field 0 for the message would throw again inside this
                // handler, so the id text is added only when the row has fields.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" AchievementCountMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AchievementCountMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" AchievementCountMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" AchievementCountMasterData : Empty", e);
                }
            }
        }
    }
}
