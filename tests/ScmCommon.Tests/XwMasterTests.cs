/*
 * Exercises the game's master-data singletons by loading small CSV tables through Csv.Write and
 * ReadMasterData, then checking their lookups, derived stats, weighted picks and load failures.
 * The masters are process-wide instances, so each test loads the tables it queries, and a later
 * load of a table is expected to replace the earlier one. xUnit runs the facts of one class one
 * after another, so these shared reloads do not race. The language test changes the static
 * Utility.Language and restores it in a finally block.
 */
using System;
using Scm.Common;
using Scm.Common.Fusion;
using Scm.Common.GameParameter;
using Scm.Common.XwMaster;
using Xunit;

namespace ScmCommon.Tests
{
	public class XwMasterTests
	{
		/// <summary>
		/// Loads ranks 2 and 3 for character 10 and three battle levels with experience thresholds
		/// 0, 100 and 250; a false return from either read fails the calling test.
		/// </summary>
		static void LoadRanksAndLevels()
		{
			// Id, CharacterId, Rank, HitPoint, Attack, Extra, Defense, Resist
			Assert.True( CharaRankMaster.Instance.ReadMasterData( Csv.Write( "1,10,2,1000,250,400,300,50", "2,10,3,2000,500,800,600,90" ) ) );
			// Id, BattleLevel, Experience, ParameterOffset
			Assert.True( BattleLevelMaster.Instance.ReadMasterData( Csv.Write( "1,1,0,100", "2,2,100,105", "3,3,250,110" ) ) );
		}

		[Fact]
		public void AvatarParameterFollowsPowerupSynchroSlotAndBattleLevel()
		{
			// Reloaded here because another fact may have replaced these tables; the expectations
			// below start from rank 2 of character 10: HP 1000, Attack 250, Extra 400, Defense
			// 300.
			LoadRanksAndLevels();
			var avatar = new AvatarParameter( 10, 2, 4, 5, 0, 10, 0, 7, 0, 3, 0 );
			// Level 1 offset 100: HP 1000 +30 (level 4) = 1030, +52 (synchro 5%, rounded up) = 1082, +7 slot.
			Assert.Equal( new[] { 1089, 258, 457, 309 }, new[] { avatar.HitPoint(), avatar.Attack(), avatar.Extra(), avatar.Defense() } );
			avatar.SetBattleLevel( 2 );
			// Offset 105 scales the base and rounds up; the slot is added after.
			Assert.Equal( new[] { 1144, 271, 480, 325 }, new[] { avatar.HitPoint(), avatar.Attack(), avatar.Extra(), avatar.Defense() } );
			// Only ranks 2 and 3 exist for character 10, and the test expects PowerupFusion( 10, 9
			// ) to throw; any exception type passes.
			Assert.ThrowsAny<Exception>( () => new PowerupFusion( 10, 9 ) );

			// Whole products stay whole: level 8 and synchro 7 on 100 add 7, offset 107 on 400 gives 428.
			Assert.Equal( 7, new PowerupFusion( 10, 2 ).CalculateBonus( 8, 100 ) );
			Assert.Equal( 7, new SynchroFusion().CalculateSynchroBonus( 100, 7 ) );
			// Replaces the whole level table with one level 1 row at offset 107, so every later
			// level 1 lookup uses 107 until another fact reloads it.
			Assert.True( BattleLevelMaster.Instance.ReadMasterData( Csv.Write( "1,1,0,107" ) ) );
			avatar = new AvatarParameter( 10, 2, 1, 0, 0, 0, 0, 0, 0, 0, 0 );
			// Base values are rank stats scaled by offset 107 and rounded up: 1000 gives 1070, 250
			// gives 267.5 and so 268, 400 gives 428, 300 gives 321.
			Assert.Equal( new[] { 1070, 268, 428, 321 }, new[] { avatar.BaseHitPoint(), avatar.BaseAttack(), avatar.BaseExtra(), avatar.BaseDefense() } );
		}

		[Fact]
		public void RanksAndLevels()
		{
			LoadRanksAndLevels();
			CharaRankMasterData rank;
			Assert.True( CharaRankMaster.Instance.TryGetMasterData( 10, 3, out rank ) );
			Assert.Equal( 2000, rank.BaseHitPoint );
			Assert.False( CharaRankMaster.Instance.IsValid( 11, 2 ) );

			// With thresholds 0, 100 and 250, experience 180 passes 100 but not 250, so level 2;
			// 999 stops at the top level 3; negative experience still gives level 1.
			Assert.Equal( 2, BattleLevelMaster.Instance.GetLevelByExp( 180 ) );
			Assert.Equal( 3, BattleLevelMaster.Instance.GetLevelByExp( 999 ) );
			Assert.Equal( 1, BattleLevelMaster.Instance.GetLevelByExp( -1 ) );

			// Id, Rank, PowerupLevel, Exp
			Assert.True( CharaPowerupLevelMaster.Instance.ReadMasterData( Csv.Write( "1,2,1,0", "2,2,5,400", "3,2,3,200", "4,3,1,0" ) ) );
			CharaPowerupLevelMasterData level;
			// Rows are read out of order and looked up by rank and powerup level, so rank 2 level
			// 3 is the third row with Exp 200, and the max for rank 2 is level 5 although it is
			// the second row.
			Assert.True( CharaPowerupLevelMaster.Instance.TryGetMasterData( 2, 3, out level ) );
			Assert.Equal( 200, level.Exp );
			Assert.True( CharaPowerupLevelMaster.Instance.TryGetMaxLevelMasterData( 2, out level ) );
			Assert.Equal( 5, level.PowerupLevel );
			// Rank 3 has only level 1, so level 2 is absent.
			Assert.False( CharaPowerupLevelMaster.Instance.TryGetMasterData( 3, 2, out level ) );

			// Id, CharacterMasterId, Rank, MaterialCharacterMasterId, MaterialRank: a reload without rank 3 lowers the max.
			Assert.True( CharaEvolutionMaterialMaster.Instance.ReadMasterData( Csv.Write( "1,10,2,20,1", "2,10,3,20,2" ) ) );
			// The max is the highest Rank among character 10's material rows; after the reload
			// drops the rank 3 row, 2 is expected, so the old max is not kept.
			Assert.Equal( 3, CharaEvolutionMaterialMaster.Instance.GetMaxRank( 10 ) );
			Assert.True( CharaEvolutionMaterialMaster.Instance.ReadMasterData( Csv.Write( "1,10,2,20,1" ) ) );
			Assert.Equal( 2, CharaEvolutionMaterialMaster.Instance.GetMaxRank( 10 ) );
		}

		[Fact]
		public void WeightedPickAndPermyriadTotal()
		{
			// Id, SlotNum, Probability
			Assert.True( CharaInitSlotMaster.Instance.ReadMasterData( Csv.Write( "1,1,1000", "2,2,3000", "3,3,6000" ) ) );
			CharaInitSlotMasterData pick;
			// Probabilities sum to 10000 and a draw picks by cumulative bound: 1000 is still slot
			// 1, 1001 starts slot 2 (up to 4000), and 10001 is past the total, so nothing is
			// picked.
			Assert.True( CharaInitSlotMaster.Instance.TryGetRandomMasterData( 1000, out pick ) );
			Assert.Equal( 1, pick.SlotNum );
			Assert.True( CharaInitSlotMaster.Instance.TryGetRandomMasterData( 1001, out pick ) );
			Assert.Equal( 2, pick.SlotNum );
			Assert.False( CharaInitSlotMaster.Instance.TryGetRandomMasterData( 10001, out pick ) );

			// These probabilities sum to 4000 instead of 10000; the load is expected to throw with
			// that sum in its message.
			var e = Assert.ThrowsAny<Exception>( () => CharaInitSlotMaster.Instance.ReadMasterData( Csv.Write( "1,1,1000", "2,2,3000" ) ) );
			Assert.Contains( "4000", e.Message );

			// Id, RewardItemGroupId, ItemId, Stack, Probability: reading the file again keeps the group's total.
			string items = Csv.Write( "1,7,500,1,4000", "2,7,501,1,6000" );
			Assert.True( RewardItemMaster.Instance.ReadMasterData( items ) );
			// The second read must not add to the group's total of 10000: 4001 is past item 500's
			// 4000 and lands on item 501.
			Assert.True( RewardItemMaster.Instance.ReadMasterData( items ) );
			RewardItemMasterData item;
			Assert.True( RewardItemMaster.Instance.TryGetRandomMasterData( 7, 4001, out item ) );
			Assert.Equal( 501, item.ItemId );
		}

		[Fact]
		public void LoginBonusCampaignsRunInOrderWithoutDisabledOnes()
		{
			// Id, Name, LoginBonusId, Order, RewardItemGroupId: campaign 5 has no reward set.
			Assert.True( LoginBonusRewardSetMaster.Instance.ReadMasterData( Csv.Write( "1,r,1,1,70", "2,r,2,1,71", "3,r,3,1,72", "4,r,4,1,73", "5,r,4,2,74" ) ) );
			// Id, Name, Group, Order, DisableFlag
			Assert.True( LoginBonusMaster.Instance.ReadMasterData( Csv.Write( "1,a,7,2,0", "2,b,7,1,0", "3,c,7,3,1", "4,d,7,4,0", "5,e,7,5,0" ) ) );
			LoginBonusMasterData data;
			// Group 7 sorted by Order is campaigns 2, 1, 3, 4, 5, so campaign 2 comes first.
			Assert.True( LoginBonusMaster.Instance.TryGetFirstMasterData( 7, out data ) );
			Assert.Equal( 2, data.ID );
			// The 2 here acts as an order value in these expectations: after order 2 (campaign 1),
			// campaign 3 is disabled, so campaign 4 at order 4 follows, carrying both reward sets
			// with LoginBonusId 4.
			Assert.True( LoginBonusMaster.Instance.TryGetNextMasterData( 7, 2, out data ) );
			Assert.Equal( 4, data.ID );
			Assert.Equal( new[] { 4, 5 }, data.RewardSetList.ConvertAll( r => r.ID ) );
			// After order 4 comes campaign 5, which has no reward set; the expected answer wraps
			// to the first campaign, 2.
			Assert.True( LoginBonusMaster.Instance.TryGetNextMasterData( 7, 4, out data ) );
			Assert.Equal( 2, data.ID );
			// A disabled campaign cannot be fetched by ID, and an unknown group gives false.
			Assert.False( LoginBonusMaster.Instance.TryGetMasterData( 3, out data ) );
			Assert.False( LoginBonusMaster.Instance.TryGetFirstMasterData( 8, out data ) );

			// A reload replaces the groups: campaign 2 is now disabled and campaign 4 keeps two reward sets.
			Assert.True( LoginBonusRewardSetMaster.Instance.ReadMasterData( Csv.Write( "1,r,1,1,70", "4,r,4,1,73", "5,r,4,2,74" ) ) );
			Assert.True( LoginBonusMaster.Instance.ReadMasterData( Csv.Write( "1,a,7,2,0", "2,b,7,1,1", "4,d,7,4,0" ) ) );
			// With campaign 2 now disabled, campaign 1 at order 2 is first.
			Assert.True( LoginBonusMaster.Instance.TryGetFirstMasterData( 7, out data ) );
			Assert.Equal( 1, data.ID );
			// Order 2 again leads to campaign 4, whose reward sets appear once each, not
			// duplicated from the earlier load.
			Assert.True( LoginBonusMaster.Instance.TryGetNextMasterData( 7, 2, out data ) );
			Assert.Equal( new[] { 4, 5 }, data.RewardSetList.ConvertAll( r => r.ID ) );
		}

		[Fact]
		public void RewardGroupsFallBackByFieldResultAndRank()
		{
			// Id, RewardBattleResultId, RewardItemGroupId
			Assert.True( RewardBattleResultItemGroupSetMaster.Instance.ReadMasterData( Csv.Write( "1,100,7", "2,100,8", "3,101,9" ) ) );
			// A battle result ID with no rows gives an empty list rather than null.
			Assert.Empty( RewardBattleResultItemGroupSetMaster.Instance.GetRewardItemGroupIdList( 102 ) );
			// Id, Name, CompleteWin, Win, Draw, Lose, CompleteDefeat
			Assert.True( BattleResultMaster.Instance.ReadMasterData( Csv.Write( "1,win,1,1,0,0,0", "2,lose,0,0,0,1,1" ) ) );
			// Id, Name, BattleFieldId, BattleResultId, BattleRank
			Assert.True( RewardBattleResultMaster.Instance.ReadMasterData( Csv.Write( "100,s,5,1,1", "101,any,0,2,0" ) ) );

			RewardBattleResultMasterData data;
			// Row 100 matches field 5, battle result row 1 and rank 1, and its groups come from
			// the set rows with RewardBattleResultId 100.
			Assert.True( RewardBattleResultMaster.Instance.TryGetMasterData( 5, BattleResult.Win, BattleRank.S, out data ) );
			Assert.Equal( new[] { 7, 8 }, data.RewardItemGroupIdList );
			Assert.False( RewardBattleResultMaster.Instance.TryGetMasterData( 5, BattleResult.Win, BattleRank.A, out data ) );
			// Field 9 has no row of its own; the expected match is row 101, whose field and rank
			// are 0.
			Assert.True( RewardBattleResultMaster.Instance.TryGetMasterData( 9, BattleResult.Draw, BattleRank.B, out data ) );
			Assert.Equal( 101, data.ID );

			// Reading both files again gives the same groups, not doubled ones.
			Assert.True( RewardBattleResultItemGroupSetMaster.Instance.ReadMasterData( Csv.Write( "1,100,7", "2,100,8", "3,101,9" ) ) );
			Assert.True( RewardBattleResultMaster.Instance.ReadMasterData( Csv.Write( "100,s,5,1,1", "101,any,0,2,0" ) ) );
			Assert.True( RewardBattleResultMaster.Instance.TryGetMasterData( 5, BattleResult.Win, BattleRank.S, out data ) );
			// After both tables are read again the list is still 7 and 8, so groups are not
			// appended twice.
			Assert.Equal( new[] { 7, 8 }, data.RewardItemGroupIdList );
		}

		[Fact]
		public void WordListsSettingsAndMarketUrls()
		{
			Assert.True( NgWordMaster.Instance.ReadMasterData( Csv.Write( "1,bad", "2,worse" ) ) );
			// Words keep the CSV row order and hold only the text column.
			Assert.Equal( new[] { "bad", "worse" }, NgWordMaster.Instance.Words );
			Assert.True( OkWordMaster.Instance.ReadMasterData( Csv.Write( "1,fine" ) ) );
			Assert.Equal( new[] { "fine" }, OkWordMaster.Instance.Words );

			// Id, Category, Name, Description, Value
			Assert.True( CommonSettingMaster.Instance.ReadMasterData( Csv.Write( "1,0,MaxFriend,limit,50" ) ) );
			Assert.Equal( "50", CommonSettingMaster.Instance.GetSettingValue( "MaxFriend" ) );
			// An unknown setting name gives an empty string, not null or an exception;
			// GetMarketUrl below behaves the same for an unknown code.
			Assert.Equal( "", CommonSettingMaster.Instance.GetSettingValue( "Other" ) );
			// Id, DistributionCode, MarketUrl
			Assert.True( AppMarketMaster.Instance.ReadMasterData( Csv.Write( "1,store,http://market/app" ) ) );
			Assert.Equal( "http://market/app", AppMarketMaster.Instance.GetMarketUrl( "store" ) );
			Assert.Equal( "", AppMarketMaster.Instance.GetMarketUrl( "none" ) );
		}

		[Fact]
		public void NamesAndDescriptionsAnswerInTheSetLanguage()
		{
			// Id, CharacterId, Text, English, ChineseTraditional, ChineseSimplified
			Assert.True( CharaNameMaster.Instance.ReadMasterData( Csv.Write( "1,10,n,Name,Tw,Cn" ) ) );
			Assert.True( CharaDescriptionMaster.Instance.ReadMasterData( Csv.Write( "1,10,d,Desc,DTw,DCn" ) ) );
			CharaNameMasterData name;
			CharaDescriptionMasterData description;
			Assert.True( CharaNameMaster.Instance.TryGetMasterDataByCharacterId( 10, out name ) );
			Assert.True( CharaDescriptionMaster.Instance.TryGetMasterDataByCharacterId( 10, out description ) );
			try
			{
				// Name answers in Utility.Language, and this assert expects Chinese Simplified to
				// be current when the test starts.
				Assert.Equal( "Cn", name.Name );
				Utility.Language = Language.English;
				Assert.Equal( "Name", name.Name );
				Assert.Equal( "Desc", description.Description );
				Utility.Language = Language.ChineseTraditional;
				Assert.Equal( "DTw", description.Description );
			}
			finally
			{
				// Utility.Language is static, so it is set back to the value the first assert
				// expects even when an assert fails.
				Utility.Language = Language.ChineseSimplified;
			}
		}

		[Fact]
		public void TeamMatchGivesTheOpposingTeam()
		{
			Assert.Equal( TeamType.Blue, TeamType.Red.Match() );
			Assert.Equal( TeamType.Red, TeamType.Blue.Match() );
			// Unknown has no opposing team and maps to itself.
			Assert.Equal( TeamType.Unknown, TeamType.Unknown.Match() );
		}

		[Fact]
		public void LoadErrors()
		{
			// A missing file is reported as false rather than an exception.
			Assert.False( NgWordMaster.Instance.ReadMasterData( "/nonexistent/ng.csv" ) );
			// Repeated ID 31 raises ArgumentException whose message names the duplicated ID.
			var duplicate = Assert.Throws<ArgumentException>( () => NgWordMaster.Instance.ReadMasterData( Csv.Write( "1,a", "31,b", "31,c" ) ) );
			Assert.Contains( "31", duplicate.Message );
			// A row with two of the eight rank columns raises IndexOutOfRangeException whose
			// message contains the row's ID 77.
			var shortRow = Assert.Throws<IndexOutOfRangeException>( () => CharaRankMaster.Instance.ReadMasterData( Csv.Write( "77,10" ) ) );
			Assert.Contains( "77", shortRow.Message );
		}
	}
}
