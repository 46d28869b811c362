/*
 * Parses one row of master data, given as an array of string columns, into a read-only record
 * holding an id, a name and a display name. The private Column enum fixes where each value sits in
 * the row. Index or format errors raised while reading are rethrown with the class name and the
 * row's id column added to the message.
 */
using System;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public class AchievementTabMasterData : IScmMasterData
    {
        /// <summary>
        /// Column positions in the row: index 0 is the id, 1 the name and 2 the display name.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            Name = 1,
            DisplayName = 2,
        }

        private readonly int id;
        private readonly string name;
        private readonly string displayName;

        public int ID { get { return this.id; } }
        public string Name { get { return this.name; } }
        public string DisplayName { get { return this.displayName; } }

        public AchievementTabMasterData(string[] masterData)
        {
            try
            {
                // Parsed through Utility.TryParseInt, with 0 passed as the fallback argument.
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
                // Only the display name passes through Utility.ReplaceFormat; the name is kept
                // exactly as stored.
                this.displayName = Utility.ReplaceFormat(masterData[(byte)Column.DisplayName]);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // A row too short for all three columns is rethrown with the class name and, when
                // the row has any columns, its first column as the id. A two-column row whose
                // first value is "5" reports "5"; an empty array reports Empty instead.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" " + typeof(AchievementTabMasterData).Name + " : Num Of Column Error " + masterData[(byte)Column.Id], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" " + typeof(AchievementTabMasterData).Name + " : Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                // Format errors are labelled the same way, and in both cases the original
                // exception is kept as the inner exception.
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" " + typeof(AchievementTabMasterData).Name + " : " + masterData[(byte)Column.Id], e);
                }
                else
                {
                    throw new System.FormatException(" " + typeof(AchievementTabMasterData).Name + " : Empty", e);
                }
            }
        }
    }
}
