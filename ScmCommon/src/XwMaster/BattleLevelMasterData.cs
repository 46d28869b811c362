/*
 * Parses a four-field battle level row into an ID, a level, an experience value and a float
 * offset. Three fields go through Utility.TryParseInt and the offset through
 * Utility.TryParseFloat. An index or format error is rethrown tagged with the row's first field.
 */
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
	/// <summary>
	/// One battle level row: level, experience value and a float parameter offset.
	/// BattleLevelMaster keys it by BattleLevel (and by Experience in its level table), not by ID.
	/// </summary>
	public class BattleLevelMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int battleLevel;
		private readonly int experience;
		private readonly float parameterOffset;

		/// <summary>
		/// Column order is the read order: Id 0, BattleLevel 1, Experience 2, ParameterOffset 3. A
		/// row therefore needs at least four fields.
		/// </summary>
		protected enum Column : byte
		{
			Id,
			BattleLevel,
			Experience,
			ParameterOffset,
		}

		public int ID { get { return id; } }
		public int BattleLevel { get { return battleLevel; } }
		public int Experience { get { return experience; } }
		public float ParameterOffset { get { return parameterOffset; } }

		public BattleLevelMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.battleLevel = Utility.TryParseInt( masterData[ (byte)Column.BattleLevel ] );
				this.experience = Utility.TryParseInt( masterData[ (byte)Column.Experience ] );
				// The offset is the only float field. A three-field row passes the earlier reads
				// and fails here on index 3.
				this.parameterOffset = Utility.TryParseFloat( masterData[ (byte)Column.ParameterOffset ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " BattleLevelMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " BattleLevelMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " BattleLevelMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " BattleLevelMasterData : Empty", ex );
			}
		}
	}
}
