/*
 * Parses a button set row made of an ID, a name and five button IDs, then resolves each ID into a
 * CharaButtonMasterData through CharaButtonMaster.Instance. The lookups run once inside the
 * constructor, so CharaButtonMaster must already hold its rows when a set row is parsed, and rows
 * added later are not picked up. The properties expose only the resolved buttons, not the raw IDs.
 * A Dummy set, whose five buttons all point at CharaButtonMasterData.Dummy, is shared as a
 * placeholder.
 */
namespace Scm.Common.Master
{
	public class CharaButtonSetMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly int attackButtonId;
		/// <summary>
		/// The resolved button fields are written only through the out arguments in the
		/// constructor; their IDs are kept in the readonly int fields beside them.
		/// </summary>
		private CharaButtonMasterData attackButton;
		private readonly int skill1ButtonId;
		private CharaButtonMasterData skill1Button;
		private readonly int skill2ButtonId;
		private CharaButtonMasterData skill2Button;
		private readonly int specialSkillButtonId;
		private CharaButtonMasterData specialSkillButton;
		private readonly int technicalSkillButtonId;
		private CharaButtonMasterData technicalSkillButton;

		public static CharaButtonSetMasterData Dummy { get { return dummyMasterData; } }

		private enum Column : byte
		{
			Id,
			Name,
			AttackButtonId,
			Skill1ButtonId,
			Skill2ButtonId,
			SpecialSkillButtonId,
			TechnicalSkillButtonId,
		}

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public CharaButtonMasterData AttackButton { get { return attackButton; } }
		public CharaButtonMasterData Skill1Button { get { return skill1Button; } }
		public CharaButtonMasterData Skill2Button { get { return skill2Button; } }
		public CharaButtonMasterData SpecialSkillButton { get { return specialSkillButton; } }
		public CharaButtonMasterData TechnicalSkillButton { get { return technicalSkillButton; } }

		public CharaButtonSetMasterData( string[] masterData )
		{
			try
			{
				// Columns 0 to 6 are all parsed before any lookup, so a short or malformed row
				// fails before CharaButtonMaster is touched.
				this.id = Utility.TryParseInt( masterData[ (byte)Column.Id ] );
				this.name = masterData[ (byte)Column.Name ];
				this.attackButtonId = Utility.TryParseInt( masterData[ (byte)Column.AttackButtonId ] );
				this.skill1ButtonId = Utility.TryParseInt( masterData[ (byte)Column.Skill1ButtonId ] );
				this.skill2ButtonId = Utility.TryParseInt( masterData[ (byte)Column.Skill2ButtonId ] );
				this.specialSkillButtonId = Utility.TryParseInt( masterData[ (byte)Column.SpecialSkillButtonId ] );
				this.technicalSkillButtonId = Utility.TryParseInt( masterData[ (byte)Column.TechnicalSkillButtonId ] );
				// Each lookup assigns its out argument directly, so a button ID with no entry
				// leaves that property with whatever value TryGetMasterData writes for a miss.
				CharaButtonMaster.Instance.TryGetMasterData( attackButtonId, out attackButton );
				CharaButtonMaster.Instance.TryGetMasterData( skill1ButtonId, out skill1Button );
				CharaButtonMaster.Instance.TryGetMasterData( skill2ButtonId, out skill2Button );
				CharaButtonMaster.Instance.TryGetMasterData( specialSkillButtonId, out specialSkillButton );
				CharaButtonMaster.Instance.TryGetMasterData( technicalSkillButtonId, out technicalSkillButton );
			}
			catch( System.IndexOutOfRangeException ex )
			{
				throw 0 < masterData.Length ? new System.IndexOutOfRangeException( " CharaButtonSetMasterData:Num Of Column Error " + masterData[ 0 ], ex ) : new System.IndexOutOfRangeException( " CharaButtonSetMasterData:Num Of Column Error Empty", ex );
			}
			catch( System.FormatException ex )
			{
				throw 0 < masterData.Length ? new System.FormatException( " CharaButtonSetMasterData : " + masterData[ 0 ], ex ) : new System.FormatException( " CharaButtonSetMasterData : Empty", ex );
			}
		}

		private CharaButtonSetMasterData()
		{
			this.id = 0;
			this.name = "";
			this.attackButtonId = 0;
			this.skill1ButtonId = 0;
			this.skill2ButtonId = 0;
			this.specialSkillButtonId = 0;
			this.technicalSkillButtonId = 0;
			// Pointing the placeholder buttons at CharaButtonMasterData.Dummy gives callers
			// non-null buttons. Reading Dummy here also runs that class's static initialization
			// first.
			this.attackButton = CharaButtonMasterData.Dummy;
			this.skill1Button = CharaButtonMasterData.Dummy;
			this.skill2Button = CharaButtonMasterData.Dummy;
			this.specialSkillButton = CharaButtonMasterData.Dummy;
			this.technicalSkillButton = CharaButtonMasterData.Dummy;
		}

		private static readonly CharaButtonSetMasterData dummyMasterData = new CharaButtonSetMasterData();
	}
}
