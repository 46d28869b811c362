/*
 * Carries one player's end-of-game result and converts it to and from a byte-keyed dictionary
 * payload. The public constructor takes every value plus two lists, and stores each list in a
 * byte-keyed dictionary indexed by list position. GetPacket writes each property under its Code_
 * key and nests the character and reward entries as sub-dictionaries built by their own GetPacket.
 * The internal constructor reverses this, reading the same keys and rebuilding each nested entry.
 * The two enum-typed values travel as their raw byte backing fields, and any exception while
 * reading a payload is swallowed, leaving the object partly filled.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
	/// <summary>ゲーム結果受信時に送信するパケットのペイロードデータ内容を定義したクラス</summary>
	public class GameResultPacketParameter
	{
		/// <summary>
		/// Wire keys shared by GetPacket and the dictionary constructor; each key must stay unique
		/// and identical on both ends, since changing one value makes payloads from the other side
		/// land under the wrong field or throw KeyNotFoundException on read.
		/// </summary>
		private const byte Code_InFieldId						= (byte)0;		//!< InFieldId
		private const byte Code_Name							= (byte)1;		//!< プレイヤー名
		private const byte Code_CharacterMasterId				= (byte)2;		//!< 使用キャラクターマスターID
		private const byte Code_StartPlayerGradeId				= (byte)3;		//!< ゲーム開始時のプレイヤーグレードマスターID
		private const byte Code_StartGradePoint					= (byte)4;		//!< ゲーム開始時のPlayerGradeのPoint
		private const byte Code_Rank							= (byte)5;		//!< 順位
		private const byte Code_BattleRank						= (byte)6;		//!< バトルランク
		private const byte Code_Score							= (byte)7;		//!< スコア
		private const byte Code_SideGaugeScore					= (byte)8;		//!< SideGaugeスコア
		private const byte Code_Kill							= (byte)9;		//!< キル
		private const byte Code_VsPlayerScore					= (byte)10;		//!< VsPlayerスコア
		private const byte Code_Death							= (byte)11;		//!< デス
		private const byte Code_DefeatObjectCount				= (byte)12;		//!< DefeatObjectCount
		private const byte Code_VsObjectScore					= (byte)13;		//!< VsObjectスコア
		private const byte Code_WinBonus						= (byte)14;		//!< 勝利ボーナス
		private const byte Code_EndGradePoint					= (byte)15;		//!< ゲーム終了時のEndPlayerGradeのPoint
		private const byte Code_PlayerGradeState				= (byte)16;		//!< プレイヤーグレードステートの名称
		private const byte Code_EndPlayerGradeId				= (byte)17;		//!< ゲーム終了時のプレイヤーグレードマスターID
		private const byte Code_GameResultCharacterParameter	= (byte)18;		//!< マーセナリー情報
		/// <summary>
		/// Key for Uuid, which the public constructor fills from its characterUuid argument.
		/// </summary>
		private const byte Code_Uuid							= (byte)19;
		private const byte Code_GainExp							= (byte)20;		//!< 獲得経験値.
		private const byte Code_GainGold						= (byte)21;		//!< 獲得ゴールド.
		private const byte Code_GainEnergy						= (byte)22;		//!< 獲得エナジー.
		private const byte Code_GainCoin						= (byte)23;		//!< 獲得コイン.
		private const byte Code_RewardCharacterList				= (byte)24;		//!< 報酬キャラクターリスト.
		private const byte Code_GainScore						= (byte)25;		//!< 獲得SCORE.

		#region Property

		/// <summary>InFieldId取得</summary>
		public short InFieldId { get; private set; }

		/// <summary>プレイヤー名取得・設定</summary>
		public string Name { get; set; }

		/// <summary>使用キャラクターマスターID取得</summary>
		public int CharacterMasterId { get; private set; }

		/// <summary>ゲーム開始時のプレイヤーグレードマスターID</summary>
		public int StartPlayerGradeId { get; private set; }

		/// <summary>ゲーム終了時のプレイヤーグレードマスターID</summary>
		public int EndPlayerGradeId { get; private set; }

		/// <summary>ゲーム開始時のPlayerGradeのPoint</summary>
		public int StartGradePoint { get; private set; }

		/// <summary>ゲーム終了時のEndPlayerGradeのPoint</summary>
		public int EndGradePoint { get; private set; }

		/// <summary>プレイヤーグレードステートの名称</summary>
		public byte _playerGradeState { get; private set; }

		/// <summary>
		/// Enum view over _playerGradeState: reading casts the stored byte to PlayerGradeState and
		/// writing casts back, so the packet can carry the plain byte at Code_PlayerGradeState
		/// while callers use the enum.
		/// </summary>
		public PlayerGradeState PlayerGradeState
		{
			get { return (PlayerGradeState)this._playerGradeState; }
			private set { this._playerGradeState = (byte)value; }
		}

		/// <summary>順位</summary>
		public byte Rank { get; private set; }

		/// <summary>バトルランク</summary>
		public byte _battleRank { get; private set; }

		/// <summary>
		/// Same byte-backed pattern as PlayerGradeState; _battleRank is what GetPacket sends and
		/// what the dictionary constructor fills.
		/// </summary>
		public BattleRank BattleRank
		{
			get { return (BattleRank)this._battleRank; }
			private set { this._battleRank = (byte)value; }
		}

		/// <summary>スコア</summary>
		public int Score { get; private set; }

		/// <summary>SideGaugeSコア</summary>
		public int SideGaugeScore { get; private set; }

		/// <summary>キル</summary>
		public int Kill { get; private set; }

		/// <summary>VsPlayerスコア</summary>
		public int VsPlayerScore { get; private set; }

		/// <summary>デス</summary>
		public int Death { get; private set; }

		/// <summary>DefeatObjectCount</summary>
		public int DefeatObjectCount { get; private set; }

		/// <summary>VsObjectスコア</summary>
		public int VsObjectScore { get; private set; }

		/// <summary>勝利ボーナス</summary>
		public int WinBonus { get; private set; }

		/// <summary>獲得経験値</summary>
		public int GainExp { get; private set; }

		/// <summary>獲得ゴールド</summary>
		public int GainGold { get; private set; }

		/// <summary>獲得エナジー</summary>
		public int GainEnergy { get; private set; }

		/// <summary>獲得コイン</summary>
		public int GainCoin { get; private set; }

		/// <summary>獲得スコア</summary>
		public int GainScore { get; private set; }

		/// <summary>Uuid</summary>
		public long Uuid { get; private set; }

		/// <summary>報酬キャラクターリスト</summary>
		public IEnumerable<RewardCharacterParameter> RewardCharacterList
		{
			// Exposes only the values of rewardCharacterList; the byte keys, which record each
			// entry's list position, are dropped here.
			get { return this.rewardCharacterList.Values; }
		}

		/// <summary>キャラクター情報のリスト</summary>
		private Dictionary<byte, GameResultCharacterParameter> characterList = new Dictionary<byte, GameResultCharacterParameter>();

		/// <summary>
		/// Keyed by the entry's position in the source list, or by the key received in the payload;
		/// both this and characterList are filled only in the constructors.
		/// </summary>
		private Dictionary<byte, RewardCharacterParameter> rewardCharacterList = new Dictionary<byte, RewardCharacterParameter>();
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="inFieldId">InFieldId</param>
		/// <param name="name">プレイヤー名</param>
		/// <param name="characterMasterId">使用キャラクターマスターID</param>
		/// <param name="startGradePoint">ゲーム開始時のPlayerGradeのPoint</param>
		/// <param name="endGradePoint">ゲーム終了時のEndPlayerGradeのPoint</param>
		/// <param name="playerGradeState">プレイヤーグレードステートの名称</param>
		/// <param name="rank">順位</param>
		/// <param name="battleRank">バトルランク</param>
		/// <param name="score">スコア</param>
		/// <param name="sideGaugeScore">SideGaugeSコア</param>
		/// <param name="kill">キル</param>
		/// <param name="vsPlayerScore">VSPlayerスコア</param>
		/// <param name="death">デス</param>
		/// <param name="defeatObjectCount">DefeatObjectCount</param>
		/// <param name="vsObjectScore">VsObjectスコア</param>
		/// <param name="winBonus">勝利ボーナス</param>
		/// <param name="gainExp">獲得経験値</param>
		/// <param name="gainGold">獲得ゴールド</param>
		/// <param name="gainEnergy">獲得エナジー</param>
		/// <param name="gainCoin">獲得コイン</param>
		/// <param name="characterUuid">キャラクターのユニークID</param>
		/// <param name="gameResultCharacterList">キャラクター情報のリスト</param>
		/// <param name="gameResultRewardCharacterList">報酬キャラクターリスト</param>
		public GameResultPacketParameter(
			short inFieldId, string name, int characterMasterId, int startPlayerGradeId, int endPlayerGradeId, int startGradePoint, int endGradePoint,
			PlayerGradeState playerGradeState, byte rank, BattleRank battleRank, int score, int sideGaugeScore, int kill, int vsPlayerScore,
			int death, int defeatObjectCount, int vsObjectScore, int winBonus, int gainExp, int gainGold, int gainEnergy, int gainCoin, int gainScore,
			long characterUuid, IList<GameResultCharacterParameter> gameResultCharacterList, IList<RewardCharacterParameter> gameResultRewardCharacterList)
		{

			this.InFieldId = inFieldId;
			this.Name = name;
			this.CharacterMasterId = characterMasterId;
			this.StartPlayerGradeId = startPlayerGradeId;
			this.EndPlayerGradeId = endPlayerGradeId;
			this.StartGradePoint = startGradePoint;
			this.EndGradePoint = endGradePoint;
			this.PlayerGradeState = playerGradeState;
			this.Rank = rank;
			this.BattleRank = battleRank;
			this.Score = score;
			this.SideGaugeScore = sideGaugeScore;
			this.Kill = kill;
			this.VsPlayerScore = vsPlayerScore;
			this.Death = death;
			this.DefeatObjectCount = defeatObjectCount;
			this.VsObjectScore = vsObjectScore;
			this.WinBonus = winBonus;
			this.GainExp = gainExp;
			this.GainGold = gainGold;
			this.GainEnergy = gainEnergy;
			this.GainCoin = gainCoin;
			this.GainScore = gainScore;
			// The characterUuid argument becomes Uuid, which GetPacket sends under Code_Uuid.
			this.Uuid = characterUuid;

			// One counter serves both loops and is reset to 0 by each for; both lists must be
			// non-null because their Count is read, which throws NullReferenceException on null.
			int index;
			for (index = 0; index < gameResultCharacterList.Count; index++)
			{
				// The position is narrowed to a byte key, so lists longer than 256 wrap: position
				// 256 becomes key 0 and replaces the entry stored for position 0.
				this.characterList[(byte)index] = gameResultCharacterList[index];
			}

			for (index = 0; index < gameResultRewardCharacterList.Count; index++)
			{
				this.rewardCharacterList[(byte)index] = gameResultRewardCharacterList[index];
			}
		}
		#endregion

		#region Internal method

		/// <summary>
		/// セッション中のゲーム結果受信時に送信するパケットのペイロードデータ作成
		/// </summary>
		/// <returns>ゲーム結果受信時に送信するパケットのペイロードデータのIDictionary</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// Builds a new top-level dictionary on each call, and writes every key from 0 to 25,
			// so a peer reading with direct casts finds each of them.
			Dictionary<byte, object> parameters = new Dictionary<byte, object>();
			parameters[GameResultPacketParameter.Code_InFieldId] = this.InFieldId;
			parameters[GameResultPacketParameter.Code_Name] = this.Name;
			parameters[GameResultPacketParameter.Code_CharacterMasterId] = this.CharacterMasterId;
			parameters[GameResultPacketParameter.Code_StartPlayerGradeId] = this.StartPlayerGradeId;
			parameters[GameResultPacketParameter.Code_EndPlayerGradeId] = this.EndPlayerGradeId;
			parameters[GameResultPacketParameter.Code_StartGradePoint] = this.StartGradePoint;
			parameters[GameResultPacketParameter.Code_EndGradePoint] = this.EndGradePoint;
			// Sends the byte backing field, matching the (byte) cast the dictionary constructor
			// applies to this key.
			parameters[GameResultPacketParameter.Code_PlayerGradeState] = this._playerGradeState;
			parameters[GameResultPacketParameter.Code_Rank] = this.Rank;
			parameters[GameResultPacketParameter.Code_BattleRank] = this._battleRank;
			parameters[GameResultPacketParameter.Code_Score] = this.Score;
			parameters[GameResultPacketParameter.Code_SideGaugeScore] = this.SideGaugeScore;
			parameters[GameResultPacketParameter.Code_Kill] = this.Kill;
			parameters[GameResultPacketParameter.Code_VsPlayerScore] = this.VsPlayerScore;
			parameters[GameResultPacketParameter.Code_Death] = this.Death;
			parameters[GameResultPacketParameter.Code_DefeatObjectCount] = this.DefeatObjectCount;
			parameters[GameResultPacketParameter.Code_VsObjectScore] = this.VsObjectScore;
			parameters[GameResultPacketParameter.Code_WinBonus] = this.WinBonus;
			parameters[GameResultPacketParameter.Code_GainExp] = this.GainExp;
			parameters[GameResultPacketParameter.Code_GainGold] = this.GainGold;
			parameters[GameResultPacketParameter.Code_GainEnergy] = this.GainEnergy;
			parameters[GameResultPacketParameter.Code_GainCoin] = this.GainCoin;
			parameters[GameResultPacketParameter.Code_Uuid] = this.Uuid;
			parameters[GameResultPacketParameter.Code_GainScore] = this.GainScore;
		
			// The nested dictionary is stored in parameters before it is filled; because the
			// reference is shared, the entries added below still appear in the payload, under the
			// same position keys as characterList.
			Dictionary<byte, object> characterDictionary = new Dictionary<byte, object>();
			parameters[GameResultPacketParameter.Code_GameResultCharacterParameter] = characterDictionary;
			foreach (KeyValuePair<byte, GameResultCharacterParameter> character in this.characterList)
			{
                // add to dictionary
				characterDictionary[character.Key] = character.Value.GetPacket();
			}

			// Reward entries follow the same pattern; an empty list still sends an empty
			// dictionary, which the receiving constructor needs because it reads this key with the
			// indexer and enumerates it unconditionally.
			Dictionary<byte, object> rewardCharacterListDictionary = new Dictionary<byte, object>();
			parameters[GameResultPacketParameter.Code_RewardCharacterList] = rewardCharacterListDictionary;
			foreach (KeyValuePair<byte, RewardCharacterParameter> reward in this.rewardCharacterList)
			{
				rewardCharacterListDictionary[reward.Key] = reward.Value.GetPacket();
			}
			return parameters;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="parameters">ゲーム結果を示すパラメータ</param>
		internal GameResultPacketParameter(Dictionary<byte, object> parameters)
		{
			// Every read sits in one try, so the first missing key or mismatched type aborts the
			// rest: fields assigned before it keep their values and later ones stay at defaults
			// (0, null, empty dictionaries), with no error reported.
			try
			{
				// Casting from object unboxes, which needs the exact boxed type: a value boxed as
				// int 5 at this key throws InvalidCastException rather than converting to short,
				// and every field after it is left unset.
				this.InFieldId = (short)parameters[GameResultPacketParameter.Code_InFieldId];
				this.Name = (string)parameters[GameResultPacketParameter.Code_Name];
				this.CharacterMasterId = (int)parameters[GameResultPacketParameter.Code_CharacterMasterId];
				this.StartPlayerGradeId = (int)parameters[GameResultPacketParameter.Code_StartPlayerGradeId];
				this.EndPlayerGradeId = (int)parameters[GameResultPacketParameter.Code_EndPlayerGradeId];
				this.StartGradePoint = (int)parameters[GameResultPacketParameter.Code_StartGradePoint];
				this.EndGradePoint = (int)parameters[GameResultPacketParameter.Code_EndGradePoint];
				// Writes the backing byte directly, so PlayerGradeState reflects whatever byte
				// arrived.
				this._playerGradeState = (byte)parameters[GameResultPacketParameter.Code_PlayerGradeState];
				this.Rank = (byte)parameters[GameResultPacketParameter.Code_Rank];
                this._battleRank = (byte)parameters[GameResultPacketParameter.Code_BattleRank];
				this.Score = (int)parameters[GameResultPacketParameter.Code_Score];
				this.SideGaugeScore = (int)parameters[GameResultPacketParameter.Code_SideGaugeScore];
				this.Kill = (int)parameters[GameResultPacketParameter.Code_Kill];
				this.VsPlayerScore = (int)parameters[GameResultPacketParameter.Code_VsPlayerScore];
				this.Death = (int)parameters[GameResultPacketParameter.Code_Death];
				this.DefeatObjectCount = (int)parameters[GameResultPacketParameter.Code_DefeatObjectCount];
				this.VsObjectScore = (int)parameters[GameResultPacketParameter.Code_VsObjectScore];
				this.WinBonus = (int)parameters[GameResultPacketParameter.Code_WinBonus];
				// The gain values and Uuid are read through Utility.TryGetValue rather than a
				// direct cast, unlike every field above, so these keys are handled by that helper
				// instead of the indexer.
				this.GainExp = Utility.TryGetValue<int>(parameters, GameResultPacketParameter.Code_GainExp);
				this.GainGold = Utility.TryGetValue<int>(parameters, GameResultPacketParameter.Code_GainGold);
				this.GainEnergy = Utility.TryGetValue<int>(parameters, GameResultPacketParameter.Code_GainEnergy);
				this.GainCoin = Utility.TryGetValue<int>(parameters, GameResultPacketParameter.Code_GainCoin);
				this.GainScore = Utility.TryGetValue<int>(parameters, GameResultPacketParameter.Code_GainScore);
				this.Uuid = Utility.TryGetValue<long>(parameters, GameResultPacketParameter.Code_Uuid);
				// The as cast yields null if the value is not a Dictionary<byte, object>; the
				// foreach then throws, which the catch absorbs, leaving both characterList and
				// rewardCharacterList empty since rewards are read afterwards.
				Dictionary<byte, object> gameResultCharacterParameterDictionary = parameters[GameResultPacketParameter.Code_GameResultCharacterParameter] as Dictionary<byte, object>;
				foreach (KeyValuePair<byte, object > kvp in gameResultCharacterParameterDictionary)
				{
					// Payload keys are reused unchanged, so positions assigned by the sender's
					// constructor survive the round trip.
					this.characterList[kvp.Key] = new GameResultCharacterParameter(kvp.Value as Dictionary<byte, object>);
				}

				// Rewards are rebuilt the same way; each nested value is handed to the
				// RewardCharacterParameter constructor under its original key.
				Dictionary<byte, object> rewardCharacterListDictionary = parameters[GameResultPacketParameter.Code_RewardCharacterList] as Dictionary<byte, object>;
				foreach (KeyValuePair<byte, object > kvp in rewardCharacterListDictionary)
				{
					this.rewardCharacterList[kvp.Key] = new RewardCharacterParameter(kvp.Value as Dictionary<byte, object>);
				}
			}
			catch (Exception)
			{
				// Ignore..
			}
		}
		#endregion
	}
}
