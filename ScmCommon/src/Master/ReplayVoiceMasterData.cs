/*
 * Builds one replay voice row from a master CSV line: the ID from cell 0 and the character ID from
 * cell 1, both as integers. A blank or non-numeric cell becomes 0 rather than failing.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// One replay voice row: the character it belongs to.
    /// </summary>
    public class ReplayVoiceMasterData : IScmMasterData
    {
        private readonly int id;
        private readonly int characterId;

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public int CharacterId { get { return characterId; } }

        public ReplayVoiceMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
            }
            catch (System.IndexOutOfRangeException iore)
            {
                // masterData[(int)Column.Id] is cell 0, which exists whenever the row is not
                // empty, so the message can name the row's ID. A one-cell row like "12" fails at
                // the character ID and reports 12.
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" ReplayVoiceMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" ReplayVoiceMasterData:Num Of Column Error Empty", iore);
                }
            }
            catch (System.FormatException fe)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" ReplayVoiceMasterData : " + masterData[(int)Column.Id], fe);
                }
                else
                {
                    throw new System.FormatException(" ReplayVoiceMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// Member order gives the cell index, so Id must stay first.
        /// </summary>
        private enum Column : byte
        {
            Id = 0,
            CharacterId,
        }
    }
}
