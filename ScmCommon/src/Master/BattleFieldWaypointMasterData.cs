/*
 * Turns one master-table row, given as an array of string cells, into an immutable waypoint
 * record. The record holds an ID, a name, an X/Y/Z position, a group index and an in-group index,
 * stop and deleted flags, a bonus time and the ID of the battle field it belongs to. The
 * constructor reads each cell by its position in the Column enum and parses numbers through the
 * Utility helpers, passing 0 as the fallback. The results go into readonly fields that the
 * properties only return. A row that is too short, or a read that raises FormatException, is
 * rethrown as the same exception type with the row's first cell added to the message.
 */
namespace Scm.Common.Master
{
    public class BattleFieldWaypointMasterData : IScmMasterData
    {
        /// <summary>
        /// Each member's value is the zero-based cell index in the row, so this order must match
        /// the column order of the source table; inserting a member shifts every later index.
        /// </summary>
        private enum Column : byte
        {
            ID = 0,
            Name,
            PositionX,
            PositionY,
            PositionZ,
            GroupIndex,
            Index,
            Deleted,
            BattleFieldId,
            StopFlag,
            BonusTime,
        }

        private readonly int id;
        private readonly string name;
        private readonly float positionX;
        private readonly float positionY;
        private readonly float positionZ;
        private readonly int groupIndex;
        private readonly int index;
        private readonly bool stopFlag;
        private readonly int bonusTime;
        private readonly bool deleted;
        private readonly int battleFieldId;

        public int ID { get { return this.id; } }
        public string Name { get { return this.name; } }
        public float PositionX { get { return this.positionX; } }
        public float PositionY { get { return this.positionY; } }
        public float PositionZ { get { return this.positionZ; } }
        public int GroupIndex { get { return this.groupIndex; } }
        public int Index { get { return this.index; } }
        public bool StopFlag { get { return this.stopFlag; } }
        public int BonusTime { get { return this.bonusTime; } }
        public bool Deleted { get { return this.deleted; } }
        public int BattleFieldID { get { return this.battleFieldId; } }

        public BattleFieldWaypointMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.ID)], 0);
                this.name = masterData[(byte)(Column.Name)];
                this.positionX = Utility.TryParseFloat(masterData[(byte)(Column.PositionX)], 0.0f);
                this.positionY = Utility.TryParseFloat(masterData[(byte)(Column.PositionY)], 0.0f);
                this.positionZ = Utility.TryParseFloat(masterData[(byte)(Column.PositionZ)], 0.0f);
                this.groupIndex = Utility.TryParseInt(masterData[(byte)(Column.GroupIndex)], 0);
                this.index = Utility.TryParseInt(masterData[(byte)(Column.Index)], 0);
                // Cells are read in a different order from the enum: StopFlag and BonusTime (9 and
                // 10) come before Deleted and BattleFieldId (7 and 8). Any missing cell aborts the
                // whole constructor, so the order does not change the result. A cell read as 0
                // gives false and any other number gives true.
                this.stopFlag = Utility.TryParseInt(masterData[(byte)(Column.StopFlag)], 0) != 0;
                this.bonusTime = Utility.TryParseInt(masterData[(byte)(Column.BonusTime)], 0);
                this.deleted = Utility.TryParseByte(masterData[(byte)(Column.Deleted)], 0) != 0;
                this.battleFieldId = Utility.TryParseInt(masterData[(byte)(Column.BattleFieldId)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first cell can only be read when the array has one, so an empty row gets the
                // fixed Empty text instead. For example, a 10-cell row fails on BonusTime at index
                // 10 and is reported with its ID cell, with the original exception kept as the
                // inner one.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldWaypointMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" BattleFieldWaypointMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" BattleFieldWaypointMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" BattleFieldWaypointMasterData : Empty", e);
                }
            }
        }
    }
}
