/*
 * Turns one row of category master text into an immutable record. Each field is read at the
 * position given by the private Column enum: the id and icon id are parsed as integers and the
 * name is kept as given. Index and format errors are rethrown with the class name and, when the
 * row has any fields, the row's id text, and the first error is kept as the inner exception.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public class AchievementCategoryMasterData : IScmMasterData
    {
        /// <summary>
        /// Enum values are zero-based field positions (Id 0, Name 1, IconId 2), so a row needs at
        /// least three fields.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Name,
            IconId,
        }


        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly int iconId;


        public AchievementCategoryMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id]);
                this.name = masterData[(int)Column.Name];
                this.iconId = Utility.TryParseInt(masterData[(int)Column.IconId]);
            }
            catch (IndexOutOfRangeException e)
            {
                // Field 0 is read for the message only when the row is non-empty, because on an
                // empty row that read would throw again inside this handler.
                if (0 < masterData.Length)
                {
                    throw new IndexOutOfRangeException(" AchievementCategoryMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AchievementCategoryMasterData : Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new FormatException(" AchievementCategoryMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" AchievementCategoryMasterData : Empty", e);
                }
            }
        }
    }
}
