/*
 * Reads a combo praise row holding an ID, a combo count, a praise message, a second message kept
 * under PraiseMessageChn, and an effect level. Both message columns are stored as given, with no
 * language selection, so callers choose which one to show.
 */
namespace Scm.Common.Master
{
	public class ComboPraiseMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int combo;
		private readonly string praiseMessage;
		private readonly string praiseMessageChn;
		private readonly int effectLevel;

		private enum Column : byte
		{
			Id,
			Combo,
			PraiseMessage,
			PraiseMessageChn,
			EffectLevel,
		}

		public int ID { get { return id; } }
		public int Combo { get { return combo; } }
		public string PraiseMessage { get { return praiseMessage; } }
		public string PraiseMessageChn { get { return praiseMessageChn; } }
		public int EffectLevel { get { return effectLevel; } }

		public ComboPraiseMasterData( string[] masterData )
		{
			try
			{
				this.id					= Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.combo				= Utility.TryParseInt( masterData[ (byte)Column.Combo ] );
				this.praiseMessage		= masterData[ (byte)Column.PraiseMessage ];
				this.praiseMessageChn	= masterData[ (byte)Column.PraiseMessageChn ];
				this.effectLevel		= Utility.TryParseInt( masterData[ (byte)Column.EffectLevel ] );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				// The error text is tagged ComboMasterData rather than the class name, so logs for
				// bad praise rows show that tag. A row needs five fields, Id 0 to EffectLevel 4.
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " ComboMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " ComboMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " ComboMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " ComboMasterData : Empty", ex );
			}
		}
	}
}
