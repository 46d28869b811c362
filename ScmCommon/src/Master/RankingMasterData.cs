/*
 * Builds a ranking row from an integer ID, a name, and a RankingType read as an integer from
 * column 2.
 */
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	public class RankingMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly RankingType rankingType;

		/// <summary>
		/// Positions are Id 0, Name 1 and RankingType 2; because the enum is protected, it is also
		/// visible to derived classes.
		/// </summary>
		protected enum Column : byte
		{
			Id,
			Name,
			RankingType,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public RankingType RankingType { get { return rankingType; } }

		public RankingMasterData( string[] masterData )
		{
			try
			{
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
				// A cast to an enum accepts any int, so a number with no named RankingType member
				// is stored unchanged; for example, 99 would be kept as (RankingType)99.
				this.rankingType = (RankingType)Utility.TryParseInt( masterData[ (byte)Column.RankingType ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " RankingMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " RankingMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " RankingMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " RankingMasterData : Empty", ex );
			}
		}
	}
}
