/*
 * Parses one row that pairs an item with an achievement. The row holds its own id, a name, an
 * achievement id, an item id and a stack count, and every field except the name is parsed as an
 * integer. Fields are read at the positions in Column, and the object does not change after
 * construction. Out-of-range and format errors are rethrown tagged with the class name and, for a
 * non-empty row, its id text.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public class AchievementItemSetMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            /// <summary>
            /// Positions run from Id 0 through Stack 4, so a row with fewer than five fields fails
            /// with the column-count message.
            /// </summary>
            Id = 0,
            Name,
            AchievementId,
            ItemId,
            Stack,
        }


        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly int achievementId;
        public int AchievementId { get { return achievementId; } }

        private readonly int itemId;
        public int ItemId { get { return itemId; } }

        private readonly int stack;
        public int Stack { get { return stack; } }


        public AchievementItemSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.name = masterData[(int)Column.Name];
                this.achievementId = Utility.TryParseInt(masterData[(int)Column.AchievementId]);
                this.itemId = Utility.TryParseInt(masterData[(int)Column.ItemId]);
                this.stack = Utility.TryParseInt(masterData[(int)Column.Stack]);
            }
            catch (IndexOutOfRangeException e)
            {
                // Field 0 is read for the message only when it exists; an empty row gets the fixed
                // "Empty" message instead.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" AchievementItemSetMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AchievementItemSetMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" AchievementItemSetMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" AchievementItemSetMasterData : Empty", e);
                }
            }
        }
    }
}
