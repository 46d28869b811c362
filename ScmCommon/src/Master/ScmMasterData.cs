/*
 * Builds read-only master-data rows from string arrays, one cell per column, for battlefield
 * layouts, their transport positions, character voices, character levels and characters. Each
 * string[] constructor reads cells at the ordinals of its Column enum. It converts them through
 * the Utility parsing helpers, passing 0 as the fallback, and keeps the results in readonly fields
 * exposed by getters. BattleFieldLayoutMasterData and CharaMasterData also query other master
 * singletons while they are being built, so those masters must already hold their rows; the values
 * are captured once and never refreshed. Each string[] constructor rethrows index and format
 * errors with the row's first cell added, so a bad row can be located.
 */
namespace Scm.Common.Master {
	//---------------------------------------------
	// バトルフィールドレイアウト遷移情報データ
	//---------------------------------------------
	// Version 1
	public class BattleFieldLayoutTransportPositionMasterData : IScmMasterData {

		/// <summary>
		/// Shared instance built by the private constructor, with ID 0, an empty name, position
		/// (0,0,0), rotation 0 and Unknown transport. Being static, it is one object for all
		/// readers, including its single Position array.
		/// </summary>
		public readonly static BattleFieldLayoutTransportPositionMasterData DefaultBattleFieldLayoutTransportPositionMasterData = new BattleFieldLayoutTransportPositionMasterData();
		
		/// <summary>
		/// Each ordinal is an array index: Id reads masterData[0] and TransportTypeId reads
		/// masterData[7], so a row needs at least eight cells. Reordering members shifts which cell
		/// each field reads.
		/// </summary>
		protected enum Column : byte {
			Id,
			Name,
			BattleFieldLayoutId,
			PositionX,
			PositionY,
			PositionZ,
			Rotation,
			TransportTypeId,
		}
	
		private readonly int id;
		private readonly string name;
		private readonly int battleFieldLayoutId;
		/// <summary>
		/// Holds three elements in X, Y, Z order. Readonly fixes only the array reference, not its
		/// elements.
		/// </summary>
		private readonly float[] position;
		private readonly float rotation;
		private readonly TransportType transport;

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }
		/// <summary>
		/// Returns the stored array itself, so element writes made through it are seen by every
		/// later reader of this row.
		/// </summary>
		public float[] Position { get { return position; } }
		public float Rotation { get { return rotation; } }
		public TransportType Transport { get { return transport; } }


		public BattleFieldLayoutTransportPositionMasterData ( string[] masterData ) {
			try {
				
				id								   = Utility.TryParseInt( masterData[(int)Column.Id], 0 );
				name							   = masterData[(int)Column.Name];
				battleFieldLayoutId				   = Utility.TryParseInt( masterData[(int)Column.BattleFieldLayoutId], 0 );

				position = new float[] {
					Utility.TryParseFloat	( masterData[(int)Column.PositionX],	0f),
					Utility.TryParseFloat	( masterData[(int)Column.PositionY],	0f),
					Utility.TryParseFloat	( masterData[(int)Column.PositionZ],	0f),
				};
				rotation						   = Utility.TryParseFloat	( masterData[(int)Column.Rotation], 0f);
				// The cast has no range check. A cell parsing to 3 yields TransportType value 3,
				// which matches none of the named members.
				transport						   = (TransportType)Utility.TryParseInt( masterData[(int)Column.TransportTypeId], 0);

			} catch ( System.IndexOutOfRangeException ex ) {
				// The first cell (the Id column) is added to the message to name the failing row.
				// The length check is needed because reading masterData[0] on an empty array would
				// throw again, so that case gets the "Empty" message instead. The original
				// exception is kept as the inner exception.
				if ( 0 < masterData.Length ) {
					throw new System.IndexOutOfRangeException( " BattleFieldLayoutTransportPositionMasterData:Num Of Column Error " + masterData[0], ex );
				}
				throw new System.IndexOutOfRangeException( " BattleFieldLayoutTransportPositionMasterData:Num Of Column Error Empty", ex );
			} catch ( System.FormatException ex ) {
				// Same pattern as the index case, for format errors raised while parsing the
				// cells.
				if ( 0 < masterData.Length ) {
					throw new System.FormatException( " BattleFieldLayoutTransportPositionMasterData : " + masterData[0], ex );
				}
				throw new System.FormatException( " BattleFieldLayoutTransportPositionMasterData : Empty", ex );
			}
		}

		/// <summary>
		/// Reachable only inside the class, and used for the default instance. Position gets a
		/// fresh float[3] of zeros, so it is never null here.
		/// </summary>
		private BattleFieldLayoutTransportPositionMasterData() {
			id								= 0;
			name							= "";
			battleFieldLayoutId				= 0;
			position                        = new float[3];
			rotation                        = 0;			
			transport						= TransportType.Unknown;
		}

		//---------------------------------------------------
		// 移動方法Type
		//---------------------------------------------------
		public enum TransportType {
			/// <summary>
			/// 0 is also what the default instance holds and what an empty or zero cell produces
			/// after the cast.
			/// </summary>
			Unknown	= 0,
			Jump	= 1,
			Warp	= 2,
		}
	
	}

	//---------------------------------------------
	// バトルフィールドレイアウトデータ
	//---------------------------------------------
	// Version 1
	public class BattleFieldLayoutMasterData : IScmMasterData, IMapLayoutMasterData {

		/// <summary>
		/// Twelve ordinals, with AILayoutType = 11, so a row needs at least twelve cells.
		/// </summary>
		private enum Column : byte {
			ID,
			Name,
			BattleFieldID,
			ObjID,
			TeamType,
			PosX,
			PosY,
			PosZ,
			Angle,
			RespawnTime,
			Disable,
			AILayoutType,
		}

		private readonly int				id;
		private readonly string				name;
		private readonly int				battleFieldId;
		private readonly int				objId;
		private readonly GameParameter.TeamType teamType;
		private readonly float				positionX;
		private readonly float				positionY;
		private readonly float				positionZ;
		private readonly int				angle;
		private readonly int				popInterval;
		private readonly bool				disable;
		private readonly int				aiLayoutType;
		/// <summary>
		/// tacticalNumber and chainLayoutId are not read from the row; the constructor fills them
		/// from other masters keyed by this layout's ID.
		/// </summary>
		private readonly int				tacticalNumber;
		private readonly int				chainLayoutId;


		public int ID					{ get { return id; } }
		public string Name				{ get { return name; } }
		public int BattleFieldID		{ get { return battleFieldId; } }
		public int ObjID				{ get { return objId; } }
		public GameParameter.TeamType TeamType   { get { return teamType; } }
		public float PositionX			{ get { return positionX; } }
		public float PositionY			{ get { return positionY; } }
		public float PositionZ			{ get { return positionZ; } }
		public int Angle				{ get { return angle; } }
		/// <summary>
		/// The RespawnTime column is stored in popInterval and exposed again under the column's
		/// name.
		/// </summary>
		public int RespawnTime			{ get { return popInterval; } }
		public bool Disable				{ get { return disable; } }
		public int AILayoutType			{ get { return aiLayoutType; } }
		public int TacticalNumber		{ get { return tacticalNumber; } }
		public int ChainLayoutID		{ get { return chainLayoutId; } }
		/// <summary>
		/// Both transport getters dereference transportPosition without a null check, so they rely
		/// on the lookup in the constructor having produced an object.
		/// </summary>
		public float[] TransportPosition {
			get {
				return transportPosition.Position;
			}
		}
		public float TransportRotation {
			get {
				return transportPosition.Rotation;
			}
		}

		/// <summary>
		/// The null initializer runs first and is then overwritten through the out argument in the
		/// constructor, since a callee must assign an out parameter before returning. Whatever the
		/// lookup assigns on a miss is what the transport getters see. A readonly field may be
		/// passed as out only inside a constructor.
		/// </summary>
		private readonly BattleFieldLayoutTransportPositionMasterData	transportPosition = null;


		public BattleFieldLayoutMasterData ( string[] masterData ) {
			try {
				id				= Utility.TryParseInt( masterData[(int)Column.ID], 0 );
				name			= masterData[(int)Column.Name];
				battleFieldId	= Utility.TryParseInt( masterData[(int)Column.BattleFieldID], 0 );
				objId			= Utility.TryParseInt( masterData[(int)Column.ObjID], 0 );
				teamType		= (GameParameter.TeamType)Utility.TryParseInt( masterData[(int)Column.TeamType], 0 );
				positionX       = Utility.TryParseFloat( masterData[(int)Column.PosX], 0.0f );
				positionY		= Utility.TryParseFloat( masterData[(int)Column.PosY], 0.0f );
				positionZ		= Utility.TryParseFloat( masterData[(int)Column.PosZ], 0.0f );
				angle			= Utility.TryParseInt( masterData[(int)Column.Angle], 0 );
				popInterval		= Utility.TryParseInt( masterData[(int)Column.RespawnTime], 0 );
				disable  = false;
				// Only a cell parsing to exactly 1 sets true. For example, 0, 2 and -1 all give
				// false.
				disable			= ( Utility.TryParseInt( masterData[(int)Column.Disable], 0 ) == 1 );
				aiLayoutType	= Utility.TryParseInt( masterData[(int)Column.AILayoutType], 0 );

				BattleFieldLayoutTacticsMasterData masterTactics;
				// The lookups are keyed by this.ID, so they must come after id is assigned. When
				// no tactics row exists, the number is -1; for example, a layout with ID 105 and
				// no tactics entry gets TacticalNumber -1.
				if ( ! BattleFieldLayoutTacticsMaster.Instance.TryGetMasterDataByBattleFieldLayoutID( this.ID, out masterTactics ) ) {
					tacticalNumber = -1;
				} else {
					tacticalNumber = masterTactics.TacticalNumber;
				}

				BattleFieldLayoutChainSetMasterData masterChainSet;
				// When no chain-set row exists, ChainLayoutID is 0.
				if ( BattleFieldLayoutChainSetMaster.Instance.TryGetMasterDataByBattleFieldLayoutID( this.ID, out masterChainSet ) ) {
					chainLayoutId = masterChainSet.ChainBattleFieldLayoutID;
				} else {
					chainLayoutId = 0;
				}

				// The boolean result is ignored; only the out value is kept.
				BattleFieldLayoutTransportPositionMaster.Instance.TryGetMasterDataByBattleFieldLayoutId(
					ID,
					out transportPosition
				);

			} catch ( System.IndexOutOfRangeException ex ) {
				// Same row-identifying rethrow as the transport-position constructor, with this
				// class's name in the message.
				if ( 0 < masterData.Length ) {
					throw new System.IndexOutOfRangeException( " BattleFieldLayoutMasterData:Num Of Column Error " + masterData[0], ex );
				}
				throw new System.IndexOutOfRangeException( " BattleFieldLayoutMasterData:Num Of Column Error Empty", ex );
			} catch ( System.FormatException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.FormatException( " BattleFieldLayoutMasterData : " + masterData[0], ex );
				}
				throw new System.FormatException( " BattleFieldLayoutMasterData : Empty", ex );
			}
		}
	
	}

	//---------------------------------------------
	// キャラクターボイスデータ
	//---------------------------------------------
	// Version 1
	public class CharaVoiceMasterData : IScmMasterData {
	
		/// <summary>
		/// Three ordinals, so a row needs at least three cells. Name and QueueName are stored as
		/// given without parsing, so only the Id cell goes through a parser.
		/// </summary>
		protected enum Column : byte {
			Id,
			Name,
			QueueName,
		}
	
		private readonly int		id;
		private readonly string		name;
		private readonly string		queueName;


		public int ID				{ get { return id; } }
		public string Name			{ get { return name; } }
		public string QueueName		{ get { return queueName; } }


		public CharaVoiceMasterData ( string[] masterData ) {
			try {
				id = Utility.TryParseInt( masterData[(int)Column.Id], 0 );
				name = masterData[(int)Column.Name];
				queueName = masterData[(int)Column.QueueName];
			} catch ( System.IndexOutOfRangeException ex ) {
				if ( 0 < masterData.Length ) {
					// The messages say "CharacterVoiceMasterData" rather than the class name,
					// which matters when searching logs for this row type.
					throw new System.IndexOutOfRangeException( " CharacterVoiceMasterData:Num Of Column Error " + masterData[0], ex );
				}
				throw new System.IndexOutOfRangeException( " CharacterVoiceMasterData:Num Of Column Error Empty", ex );
			} catch ( System.FormatException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.FormatException( " CharacterVoiceMasterData : " + masterData[0], ex );
				}
				throw new System.FormatException( " CharacterVoiceMasterData : Empty", ex );
			}
		}
	}

	//---------------------------------------------
	// キャラクターレベルデータ
	//---------------------------------------------
	// Version 2
	public class CharaLevelMasterData : IScmMasterData {

		/// <summary>
		/// Twenty ordinals, with RewardId = 19, so a row needs at least twenty cells.
		/// </summary>
		private enum Column : byte{
			Id,
			Name,
			CharacterId,
			Level,
			NextExp,
			HitPoint,
			Attack,
			Defense,
			MagicDefense,
			Speed,
			Resist,
			FalterDefense,
			DownDefense,
			AttackId,
			Skill1Id,
			Skill2Id,
			SpecialSkillId,
			TechnicalSkillId,
			CharacterButtonSetId,
			RewardId,
		}
	
		private readonly int		id;
		private readonly string		name;
		private readonly int		characterId;
		private readonly int		level;
		private readonly int		nextExp;
		private readonly int		hitPoint;
		private readonly int		attack;
		private readonly int		defense;
		private readonly int		magicDefense;
		/// <summary>
		/// Speed is the only non-integer stat; it is parsed with TryParseFloat and a fallback of
		/// 0.0f.
		/// </summary>
		private readonly float		speed;
		private readonly int		resist;
		private readonly int		falterDefense;
		private readonly int		downDefense;
		private readonly int		attackId;
		private readonly int		skill1Id;
		private readonly int		skill2Id;
		private readonly int		specialSkillId;
		private readonly int		technicalSkillId;
		private readonly int		buttonSetId;
		private readonly int		rewardId;


		public int ID									{ get { return id; } }
		public string Name								{ get { return name; } }
		public int CharacterId							{ get { return characterId; } }
		public int Level								{ get { return level; } }
		public int NextExp								{ get { return nextExp; } }
		public int HitPoint								{ get { return hitPoint; } }
		public int Attack								{ get { return attack; } }
		public int Defense								{ get { return defense; } }
		public int MagicDefense							{ get { return magicDefense; } }
		public float Speed								{ get { return speed; } }
		public int Resist								{ get { return resist; } }
		public int FalterDefense						{ get { return falterDefense; } }
		public int DownDefense							{ get { return downDefense; } }
		public int AttackId								{ get { return attackId; } }
		public int Skill1Id								{ get { return skill1Id; } }
		public int Skill2Id								{ get { return skill2Id; } }
		public int SpecialSkillId						{ get { return specialSkillId; } }
		public int TechnicalSkillId						{ get { return technicalSkillId; } }
		public int ButtonSetId							{ get { return buttonSetId; } }
		public int RewardId								{ get { return rewardId; } }


		/// <summary>
		/// Internal, so rows are created only within this assembly. CharaMasterData reaches them
		/// through CharaLevelMaster.
		/// </summary>
		internal CharaLevelMasterData ( string[] masterData ) {
			try {
				id						= Utility.TryParseInt( masterData[(int)Column.Id], 0 );
				name					= masterData[(int)Column.Name];
				characterId				= Utility.TryParseInt( masterData[(int)Column.CharacterId], 0 );
				level					= Utility.TryParseInt( masterData[(int)Column.Level], 0 );
				nextExp					= Utility.TryParseInt( masterData[(int)Column.NextExp], 0 );
				hitPoint				= Utility.TryParseInt( masterData[(int)Column.HitPoint], 0 );
				attack					= Utility.TryParseInt( masterData[(int)Column.Attack], 0 );
				defense					= Utility.TryParseInt( masterData[(int)Column.Defense], 0 );
				magicDefense			= Utility.TryParseInt( masterData[(int)Column.MagicDefense], 0 );
				speed					= Utility.TryParseFloat( masterData[(int)Column.Speed], 0.0f );
				resist					= Utility.TryParseInt( masterData[(int)Column.Resist], 0 );
				falterDefense			= Utility.TryParseInt( masterData[(int)Column.FalterDefense], 0 );
				downDefense				= Utility.TryParseInt( masterData[(int)Column.DownDefense], 0 );
				attackId				= Utility.TryParseInt( masterData[(int)Column.AttackId], 0 );
				skill1Id				= Utility.TryParseInt( masterData[(int)Column.Skill1Id], 0 );
				skill2Id				= Utility.TryParseInt( masterData[(int)Column.Skill2Id], 0 );
				specialSkillId			= Utility.TryParseInt( masterData[(int)Column.SpecialSkillId], 0 );
				technicalSkillId		= Utility.TryParseInt( masterData[(int)Column.TechnicalSkillId], 0 );
				// The CharacterButtonSetId column is stored in buttonSetId and exposed as
				// ButtonSetId.
				buttonSetId				= Utility.TryParseInt( masterData[(int)Column.CharacterButtonSetId], 0 );
				rewardId				= Utility.TryParseInt( masterData[(int)Column.RewardId], 0 );
			} catch ( System.IndexOutOfRangeException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.IndexOutOfRangeException( " CharaLevelMasterData:Num Of Column Error " + masterData[0], ex );
				}
				throw new System.IndexOutOfRangeException( " CharaLevelMasterData:Num Of Column Error Empty", ex );
			} catch ( System.FormatException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.FormatException( " CharaLevelMasterData : " + masterData[0], ex );
				}
				throw new System.FormatException( " CharaLevelMasterData : Empty", ex );
			}
		}
	}

	//---------------------------------------------
	// キャラクターデータ
	//---------------------------------------------
	// Version 3
	public class CharaMasterData : IScmMasterData {

		/// <summary>
		/// The _not_used_ entries keep the later ordinals aligned: AffiliationForceId stays at 13
		/// and HeadPos at 14. Removing one would make those reads take the wrong cells, and a row
		/// needs fifteen cells.
		/// </summary>
		private enum Column : byte{
			Id,
			Name,
			AssetPath,
			BoardAssetPath,
			IconAssetPath,
			IconFile,
			Description,
			_not_used_WeakAttribute1,
			_not_used_WeakAttribute2,
			_not_used_WeakAttribute3,
			_not_used_ResistAttribute1,
			_not_used_ResistAttribute2,
			_not_used_ResistAttribute3,
			AffiliationForceId,
			HeadPos,
		}

		/// <summary>
		/// Level bounds kept as an enum; cast to int to compare, for example (int)Lv.Max is 5 and
		/// (int)Lv.Min is 1.
		/// </summary>
		public enum Lv {
			Max = 5,
			Min = 1,
		}

		/// <summary>
		/// Byte-backed count limits. Members may share a value, as both element point limits are 3.
		/// </summary>
		public enum Max : byte {
			ElementStrongPointMax = 3,
			ElementWeakPointMax   = 3,

			DeriveNormalAttack	= 3,
			UseSkill			= 5,
		}

		private readonly int			id;
		private readonly string			name;
		private readonly string			assetPath;
		private readonly string			boardAssetPath;
		private readonly string			iconAssetPath;
		private readonly string			iconFile;
		private readonly string			description;
		private readonly float			headPos;
		private readonly int			affiliationForceId;
		private readonly XwMaster.CharaNameMasterData			charaNameMaster;
		private readonly XwMaster.CharaDescriptionMasterData	charaDescriptionMaster;


		public int ID { get { return id; } }
		/// <summary>
		/// Returns the name from XwMaster's character-name row when one was found for this ID;
		/// otherwise it returns the raw Name column. Description below follows the same rule.
		/// </summary>
		public string Name { get { return ( charaNameMaster != null ) ? charaNameMaster.Name : name; } }
		public string Description { get { return ( charaDescriptionMaster != null ) ? charaDescriptionMaster.Description : description; } }
		public float HeadPos { get { return headPos; } }
		public int AffiliationForceID { get { return affiliationForceId; } }
		

		public CharaMasterData ( string[] masterData ) {
			try {
				id						= Utility.TryParseInt( masterData[(int)Column.Id], 0 );
				name					= masterData[(int)Column.Name];
				assetPath				= masterData[(int)Column.AssetPath];
				boardAssetPath          = masterData[(int)Column.BoardAssetPath];
				iconAssetPath			= masterData[(int)Column.IconAssetPath];
				iconFile				= masterData[(int)Column.IconFile];
				description				= masterData[(int)Column.Description];
				
				affiliationForceId		= Utility.TryParseInt( masterData[(int)Column.AffiliationForceId], 0 );
				headPos					= Utility.TryParseFloat( masterData[(int)Column.HeadPos], 0F );

				// Setting null after a failed lookup makes the getters' fallback independent of
				// whatever the lookup leaves in its out parameter.
				if ( ! XwMaster.CharaNameMaster.Instance.TryGetMasterDataByCharacterId( id, out charaNameMaster ) ) {
					charaNameMaster = null;
				}
				if ( ! XwMaster.CharaDescriptionMaster.Instance.TryGetMasterDataByCharacterId( id, out charaDescriptionMaster ) ) {
					charaDescriptionMaster = null;
				}

			} catch ( System.IndexOutOfRangeException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.IndexOutOfRangeException( " CharaMasterData:Num Of Column Error " + masterData[0], ex );
				}
				throw new System.IndexOutOfRangeException( " CharaMasterData:Num Of Column Error Empty", ex );
			} catch ( System.FormatException ex ) {
				if ( 0 < masterData.Length ) {
					throw new System.FormatException( " CharaMasterData : " + masterData[0], ex );
				}
				throw new System.FormatException( " CharaMasterData : Empty", ex );
			}
		}

		/// <summary>
		/// Forwards this character's ID together with the requested level. The success flag and the
		/// row both come straight from CharaLevelMaster.TryGetMasterData.
		/// </summary>
		public bool TryGetLevelMasterData ( int level, out CharaLevelMasterData master ) {
			return CharaLevelMaster.Instance.TryGetMasterData( this.ID, level, out master );
		}
	}
}
