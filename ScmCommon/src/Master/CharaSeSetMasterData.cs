/*
 * Builds one sound effect set row from cells 0 to 3 of a master CSV line: its ID, a character ID
 * and two enum values. Non-numeric cells parse to 0. A short row is rethrown with its first cell,
 * or Empty, in the message.
 */
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	/// <summary>
	/// One sound effect set of a character, for one ground type and one situation.
	/// </summary>
	public class CharaSeSetMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int characterId;
		private readonly GroundType groundType;
		private readonly SeCaseType seCaseType;

		private enum Column : byte
		{
			Id,
			CharacterId,
			GroundType,
			SeCaseType,
		}

		public int ID { get { return id; } }
		public int CharacterID { get { return characterId; } }
		public GroundType GroundType { get { return groundType; } }
		public SeCaseType SeCaseType { get { return seCaseType; } }

		public CharaSeSetMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.characterId = Utility.TryParseInt( masterData[ (byte)Column.CharacterId ] );
				// The parsed integer is cast to GroundType without a range check, so a cell of 99
				// gives the enum value 99 even when no member has it. A blank cell gives the value
				// 0. The same holds for SeCaseType on the next line.
				this.groundType = (GroundType)Utility.TryParseInt( masterData[ (byte)Column.GroundType ] );
				this.seCaseType = (SeCaseType)Utility.TryParseInt( masterData[ (byte)Column.SeCaseType ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " CharaSeSetMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " CharaSeSetMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " CharaSeSetMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " CharaSeSetMasterData : Empty", ex );
			}
		}
	}
}
