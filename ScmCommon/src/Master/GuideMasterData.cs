/*
 * Reads one guide entry from a master row: an ID, a title, description text, a type code, the IDs
 * of the next and previous entries, and a delay. The integers and the float delay are parsed with
 * a fallback of 0, while the title and description are stored as the raw cell strings, all in
 * readonly fields. Errors while reading are rethrown with the row's first cell, or Empty, in the
 * message, keeping the original as the inner exception.
 */
namespace Scm.Common.Master
{
    public class GuideMasterData : IScmMasterData
    {
        private enum Column : byte
        {
            Id = 0,
            Title,
            Description,
            Type,
            Next,
            Prev,
            Delay
        }

        /// <summary>mDataGuide.id</summary>
        private readonly int id;
        /// <summary>mDataGuide.title</summary>
        private readonly string title;
        /// <summary>mDataGuide.description</summary>
        private readonly string description;
        /// <summary>mDataGuide.type</summary>
        private readonly int type;
        /// <summary>mDataGuide.next</summary>
        private readonly int next;
        /// <summary>mDataGuide.prev</summary>
        private readonly int prev;
        /// <summary>mDataGuide.delay</summary>
        private readonly float delay;

        /// <summary>
        /// mDataGuide.id
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// mDataGuide.title
        /// </summary>
        public string Title { get { return this.title; } }

        /// <summary>
        /// mDataGuide.description
        /// </summary>
        public string Description { get { return this.description; } }

        /// <summary>
        /// mDataGuide.type
        /// </summary>
        public int Type { get { return this.type; } }

        /// <summary>
        /// mDataGuide.next
        /// </summary>
        public int Next { get { return this.next; } }

        /// <summary>
        /// mDataGuide.prev
        /// </summary>
        public int Prev { get { return this.prev; } }

        /// <summary>
        /// mDataGuide.delay
        /// </summary>
        public float Delay { get { return this.delay; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">マスタデータのレコード</param>
        public GuideMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                // Title and description are taken as given, without the ReplaceFormat step that
                // CharaButtonDescMasterData applies to its text cells.
                this.title = masterData[(byte)(Column.Title)];
                this.description = masterData[(byte)(Column.Description)];
                this.type = Utility.TryParseInt(masterData[(byte)(Column.Type)], 0);
                // A cell read as 0 gives Next or Prev 0. Nothing here checks that a nonzero value
                // names an existing entry.
                this.next = Utility.TryParseInt(masterData[(byte)(Column.Next)], 0);
                this.prev = Utility.TryParseInt(masterData[(byte)(Column.Prev)], 0);
                // Delay at index 6 is the last cell read, so a row needs seven cells; a six-cell
                // row throws here after every other field is read.
                this.delay = Utility.TryParseFloat(masterData[(byte)(Column.Delay)], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // An empty array would throw again on masterData[0] inside this catch, so the
                // length check chooses the Empty message for that case.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" GuideMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" GuideMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" GuideMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" GuideMasterData : Empty", e);
                }
            }
        }
    }
}
