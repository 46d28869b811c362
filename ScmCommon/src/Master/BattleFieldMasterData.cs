/*
 * Builds one battle field definition from a master row of at least thirteen string columns. It
 * then derives the total entrant count and the logging flag, and attaches data pulled from other
 * masters by the field's ID: the battle rule from BattleRuleMaster, plus waypoints, rounds and
 * item points. Those masters are read during construction, so their contents at that moment decide
 * what the record holds. A second constructor builds a fixed debug field without reading any
 * master.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
	/// <summary>
	/// バトルフィールドのマスターデータ
	/// </summary>
	public class BattleFieldMasterData : IScmMasterData
	{
		readonly int id;
		readonly string name;
		readonly string info;
		readonly int star;
		readonly byte mapId;
		readonly BattleType battleType;
		readonly int numOfTeamEntrant;
		readonly int gameTime;
		readonly int maxNumOfEntratnt;
		readonly bool isSingleTeam;
		readonly int reserve;
		readonly int sideGaugeOffset;
		readonly bool gradeLimitFlag;
		readonly bool reEnterableFlag;
		readonly bool loggingFlag;

		/// <summary>
		/// Looked up from BattleRuleMaster by the battle type value. The row constructor throws if
		/// the rule is missing, while the debug constructor leaves it null.
		/// </summary>
		readonly BattleRuleMasterData battleRule;
		readonly List<BattleFieldWaypointMasterData> waypointList;
		readonly List<BattleFieldItemPointMasterData> itemPointList;
		readonly List<BattleFieldRoundMasterData> roundList;

		public int ID { get { return id; } }
		public string Name { get { return name; } }
		public string Info { get { return info; } }
		public int Star { get { return star; } }

		public byte MapID { get { return mapId; } }
		public BattleType BattleType { get { return battleType; } }

		/// <summary>
		/// チームの戦闘人数
		/// </summary>
		public int NumOfTeamEntrant { get { return numOfTeamEntrant; } }

		/// <summary>
		/// ゲーム時間
		/// </summary>
		/// <remarks>
		/// 単位：分<br/>
		/// 指定なし、もしくは値が不正な場合は、制限時間なしとする
		/// </remarks>
		public int GameTime { get { return gameTime; } }

		/// <summary>
		/// 合計入場者数
		/// </summary>
		public int MaxNumOfEntrant { get { return maxNumOfEntratnt; } }

		/// <summary>
		/// 1チームか
		/// </summary>
		public bool IsSingleTeam { get { return isSingleTeam; } }

		/// <summary>
		/// 予備領域
		/// </summary>
		public int Reserve { get { return reserve; } }

		/// <summary>
		/// サイドゲージの位置と、マップの底上げ
		/// </summary>
		public int SideGaugeOffset { get { return sideGaugeOffset; } }

		/// <summary>
		/// 入場時、復帰時のレベル制限を行うか
		/// </summary>
		public bool GradeLimitFlag { get { return gradeLimitFlag; } }

		/// <summary>
		/// 即時戦闘開始フィールドか
		/// </summary>
		public bool IsInstant { get { return reserve == 0; } }

		/// <summary>
		/// 再突入可能フィールドかどうか
		/// </summary>
		public bool IsReEnterable { get { return reEnterableFlag; } }

		/// <summary>
		/// ログを取るフィールドかどうか
		/// </summary>
		public bool IsLogging { get { return loggingFlag; } }

		/// <summary>
		/// バトルルール
		/// </summary>
		public BattleRuleMasterData BattleRule { get { return battleRule; } }

		/// <summary>
		/// Waypointデータリスト
		/// </summary>
		public List<BattleFieldWaypointMasterData> WaypointList { get { return waypointList; } }

		/// <summary>
		/// アイテムポイントデータリスト
		/// </summary>
		public List<BattleFieldItemPointMasterData> ItemPointList { get { return itemPointList; } }

		/// <summary>
		/// ラウンドデータリスト
		/// </summary>
		public List<BattleFieldRoundMasterData> RoundList { get { return roundList; } }

		/// <summary>
		/// Column positions in the row. BattleRuleId holds the value cast to BattleType; there are
		/// no columns for the logging flag or the entrant total, which are derived.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			Name,
			Info,
			Star,
			MapId,
			BattleRuleId,
			NumOfTeamEntrant,
			GameTime,
			SingleTeamFlag,
			Reserve,
			SideGaugeOffset,
			GradeLimitFlag,
			ReEnterableFlag,
		}


		public BattleFieldMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				name = masterData[(byte)Column.Name];
				info = masterData[(byte)Column.Info].ReplaceFormat();
				star = Utility.TryParseInt(masterData[(byte)Column.Star], 0);
				mapId = Utility.TryParseByte(masterData[(byte)Column.MapId], 0);
				// The rule column is cast straight to BattleType, then cast to byte to find the
				// rule, so the same number serves as both type and rule key.
				battleType = (BattleType)Utility.TryParseInt(masterData[(byte)Column.BattleRuleId], 0);
				numOfTeamEntrant = Utility.TryParseInt(masterData[(byte)Column.NumOfTeamEntrant], 0);
				gameTime = Utility.TryParseInt(masterData[(byte)Column.GameTime], 0);
				isSingleTeam = (Utility.TryParseInt(masterData[(byte)Column.SingleTeamFlag], 0) == 1);
				reserve = Utility.TryParseInt(masterData[(byte)Column.Reserve], 0);
				sideGaugeOffset = Utility.TryParseInt(masterData[(byte)Column.SideGaugeOffset], 0);
				gradeLimitFlag = (Utility.TryParseInt(masterData[(byte)Column.GradeLimitFlag], 0) == 1);
				reEnterableFlag = (Utility.TryParseInt(masterData[(byte)Column.ReEnterableFlag], 0) == 1);

				// For example, 20 per team gives 20 when the field is single-team and 40
				// otherwise.
				maxNumOfEntratnt = isSingleTeam ? numOfTeamEntrant : numOfTeamEntrant * 2;
				// A game time of 0 turns logging off; any other value, negative included, turns it
				// on.
				loggingFlag = (gameTime == 0) ? false : true;

				// This plain Exception is caught by neither handler below, so it leaves the
				// constructor unwrapped, with the row's ID text in its message.
				if (!BattleRuleMaster.Instance.TryGetMasterData((byte)battleType, out battleRule))
				{
					throw new Exception("BattleFieldMasterData: BattleRule not found error. " + masterData[(int)Column.Id]);
				}

				// The three lists come from other masters keyed by this field's ID, so they
				// reflect what those masters hold at this moment.
				waypointList = BattleFieldWaypointMaster.Instance.GetMasterDataByFieldID(id);

				roundList = BattleFieldRoundMaster.Instance.GetMasterDataByFieldID(id);

				itemPointList = BattleFieldItemPointMaster.Instance.GetItemPointsByFieldId(id);
			}
			catch (IndexOutOfRangeException e)
			{
				// Rows shorter than thirteen entries land here. The length test keeps an empty row
				// from throwing again when its first column is read.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" BattleFieldMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " BattleFieldMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" BattleFieldMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" BattleFieldMasterData : Empty", e);
				}
			}
		}

		// ゲーム時間制限なしのデバッグ用バトル、クライアント専用マスターデータ
		public BattleFieldMasterData(int id)
		{
			// The debug field has a game time of 0 (no limit, per GameTime's rule), a 40-entrant
			// total from 20 per team, and reserve 1, so IsInstant is false. It has no info, star,
			// grade limit, battle rule or lists; these stay at their defaults of null, 0 or false.
			this.id = id;
			name = "DebugBattleField";
			mapId = 6;
			battleType = BattleType.Tower;
			numOfTeamEntrant = 20;
			isSingleTeam = false;
			maxNumOfEntratnt = numOfTeamEntrant * 2;
			gameTime = 0;
			reserve = 1;
			sideGaugeOffset = 550;
			reEnterableFlag = false;
			loggingFlag = false;
		}
	}
}
