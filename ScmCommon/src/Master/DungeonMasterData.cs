/*
 * Turns one dungeon master row into a record of its ID, the battle field the dungeon uses, and the
 * energy it costs. Three cells are parsed as integers with a fallback of 0 and stored once in
 * readonly fields. Read errors are rethrown with the first cell, or Empty, in the message. The
 * Column enum is protected, so a subclass can read the same cell positions.
 */
namespace Scm.Common.Master
{
    public class DungeonMasterData : IScmMasterData
    {
        protected enum Column : byte
        {
            /// <summary>マスタID</summary>
            Id = 0,
            /// <summary>ダンジョンのフィールドID</summary>
            BattleFieldId,
            /// <summary>消費スタミナ</summary>
            CostEnergy,
        }

        /// <summary>マスタID</summary>
        private readonly int id;
        /// <summary>ダンジョンのフィールドID</summary>
        private readonly int battleFieldId;
        /// <summary>消費スタミナ</summary>
        private readonly int costEnergy;

        /// <summary>
        /// マスタID
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// ダンジョンのフィールドID
        /// </summary>
        public int BattleFieldID { get { return this.battleFieldId; } }

        /// <summary>
        /// 消費スタミナ
        /// </summary>
        public int CostEnergy { get { return this.costEnergy; } }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="masterData">master record</param>
        public DungeonMasterData(string[] masterData)
        {
            try
            {
                // A cell read as 0 leaves BattleFieldID or CostEnergy at 0 without throwing. Only
                // a missing cell or a FormatException stops construction, and a row needs three
                // cells.
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                this.battleFieldId = Utility.TryParseInt(masterData[(byte)(Column.BattleFieldId)], 0);
                this.costEnergy = Utility.TryParseInt(masterData[(byte)(Column.CostEnergy)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" DungeonMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" DungeonMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" DungeonMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" DungeonMasterData : Empty", e);
                }
            }
        }
    }
}
