using System;
using System.Collections.Generic;
using System.Linq;
using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.Packet;
using Scm.Common.PacketCode;
using Xunit;

namespace ScmCommon.Tests
{
	public class PacketTests
	{
		// What the peer gets: the packet's table read back by the table constructor of T.
		static T Resend<T>( PacketBase packet ) where T : PacketBase
		{
			var received = (T)Activator.CreateInstance( typeof( T ), packet.GetPacket() );
			Assert.True( packet.IsValid && received.IsValid, packet.GetErrorMessage() + received.GetErrorMessage() );
			return received;
		}

		// A packet whose parameter has a private setter.
		public class LevelReq : PacketBase
		{
			public override byte Code { get { return 1; } }
			[PacketParameter( Code = 3 )]
			public int Level { get; private set; }
			public LevelReq( int level ) { Level = level; }
			public LevelReq( Dictionary<byte, object> parameters ) : base( parameters ) { }
		}

		static LoginReq Login()
		{
			return new LoginReq { PlatformType = PlatformType.Android, Language = Language.English, AuthType = 2, Token = "id-token",
				DistributionCode = DistributionCode.GooglePlay, VersionName = "1.2.0", Cookie = "sid=1" };
		}

		static TeamInfoEvent Team()
		{
			var team = new TeamInfoEvent();
			team.StoreTeamParameter( new TeamParameter( 77, 3 ) );
			team.StoreMembers( new[] { new GroupMemberParameter { PlayerId = 7, PlayerName = "ann", IsLogin = true, CharacterId = 101, SkinId = 2 } } );
			return team;
		}

		static FriendRes Friends()
		{
			var friends = new FriendRes( FriendReq.COMMAND_GET_FRIEND_LIST );
			friends.SetFriendListParameters( new[] { new PlayerPacketParameter( 7, "ann", 3600, 101 ), new PlayerPacketParameter( 8, "bo", 60, 102 ) } );
			return friends;
		}

		[Fact]
		public void RequestsRoundTripUnderTheirCodes()
		{
			Assert.Equal( new byte[] { 7, 8, 168, 92, 94, 103, 100, 101, 105 }, new PacketBase[] { new AuthReq(), new LoginReq(),
				new SetCharacterDeckReq(), new EntrantReq(), new EntrantAllReq(), new EvolutionRes(), new SetPowerupSlotRes(),
				new SetPowerupSlotCalcRes(), new SynchroFusionRes() }.Select( p => p.Code ) );

			var table = Login().GetPacket();
			Assert.Equal( 8, table.Count );
			Assert.Equal( "id-token", table[ (byte)ParameterCode.Token ] );
			var login = Resend<LoginReq>( Login() );
			Assert.Equal( (PlatformType.Android, Language.English, (byte)2, "id-token", DistributionCode.GooglePlay, "1.2.0", "sid=1"),
				(login.PlatformType, login.Language, login.AuthType, login.Token, login.DistributionCode, login.VersionName, login.Cookie) );
			table.Remove( (byte)ParameterCode.DistributionCode );
			login = new LoginReq( table );
			Assert.True( login.IsValid );
			Assert.Equal( (DistributionCode.None, "sid=1"), (login.DistributionCode, login.Cookie) );

			var auth = new AuthReq { PlatformType = PlatformType.Ios, MarketType = MarketType.Unknown, Language = Language.ChineseTraditional, AuthType = 1, Token = "t" };
			Assert.Equal( 6, auth.GetPacket().Count );
			auth = Resend<AuthReq>( auth );
			Assert.Equal( (PlatformType.Ios, Language.ChineseTraditional, (byte)1, "t"), (auth.PlatformType, auth.Language, auth.AuthType, auth.Token) );

			var deck = Resend<SetCharacterDeckReq>( new SetCharacterDeckReq { DeckId = 2, Name = "main", PlayerCharacterUuids = new long[] { 5, 6 } } );
			Assert.Equal( (2, "main", 6L), (deck.DeckId, deck.Name, deck.PlayerCharacterUuids[ 1 ]) );

			var chat = Resend<ChatReq>( new ChatReq { ChatType = ChatType.Whisper, Text = "hi", PlayerId = 42 } );
			Assert.Equal( (ChatType.Whisper, "hi", 42L), (chat.ChatType, chat.Text, chat.PlayerId) );
			Assert.Equal( 4, Resend<LevelReq>( new LevelReq( 4 ) ).Level );
		}

		[Fact]
		public void PositionsTravelAsRoundedClampedShorts()
		{
			var marker = new SkillCastMarkerReq { SkillCastMarkerId = 3, Position = new[] { 1.234f, -2.5f, 400f }, Rotation = 0.125f };
			var table = marker.GetPacket();
			Assert.Equal( new short[] { 123, -250, 32767 }, table[ 111 ] );
			Assert.Equal( (short)13, table[ 115 ] );
			var received = Resend<SkillCastMarkerReq>( marker );
			Assert.Equal( new[] { 1.23f, -2.5f, 327.67f }, received.Position );
			Assert.Equal( 0.13f, received.Rotation );

			var motion = new MotionStatusReq { Position = new[] { -400f, -0.125f, 0f }, Rotation = -90f };
			Assert.Equal( new short[] { -32768, -13, 0 }, motion._position );
			Assert.Equal( -90f, Resend<MotionStatusReq>( motion ).Rotation );
			var move = new ConfirmMoveReq { Position = new[] { 12.345f, 0f, 0f } };
			Assert.Equal( 12.35f, Resend<ConfirmMoveReq>( move ).Position[ 0 ] );
		}

		[Fact]
		public void NestedParameterListsReadBackEqual()
		{
			var friends = Resend<FriendRes>( Friends() );
			Assert.Equal( FriendReq.COMMAND_GET_FRIEND_LIST, friends.Command );
			Assert.Equal( new[] { "7 ann 3600 101", "8 bo 60 102" }, friends.GetFriendListParameters().Select( f => f.PlayerId + " " + f.Name + " " + f.PlayTime + " " + f.CharacterMasterId ) );
			var requests = new FriendRes( FriendReq.COMMAND_GET_REQUEST_LIST );
			requests.SetRequestListParameters( new[] { new AddFriendParameter( 8, 7, "hello" ) } );
			var request = Resend<FriendRes>( requests ).GetRequestListParameters().Single();
			Assert.Equal( (8L, 7L, "hello"), (request.PlayerId, request.FriendId, request.Message) );
			var found = new SearchPlayerRes();
			found.SetParameters( new[] { new PlayerPacketParameter( 9, "cy", 10, 103 ) } );
			Assert.Equal( "cy", Resend<SearchPlayerRes>( found ).GetParameters().Single().Name );

			var player = new GameResultPacketParameter( 3, "ann", 101, 1, 2, 10, 20, PlayerGradeState.Up, 1, BattleRank.S, 500, 40, 5, 300, 2, 1, 60, 100,
				11, 12, 13, 14, 15, 9000, new[] { new GameResultCharacterParameter( 9000, 101, 2, 50, 3 ) }, new[] { new RewardCharacterParameter( 205, 4 ) } );
			var result = new GameResultRes { Judge = JudgeType.WinnerRed, ScoreType = ScoreType.Ranking };
			result.SetGameResultParams( 300, 4, new[] { player } );
			result.SetCharacters( new[] { new GameResultCharacterParameter( 9000, 101, 2, 50, 3 ) } );
			result.SetRewardBattleResultParams( new[] { new RewardBattleResultParameter( 30, 2 ) } );
			result = Resend<GameResultRes>( result );
			Assert.Equal( (JudgeType.WinnerRed, ScoreType.Ranking, 300, 4), (result.Judge, result.ScoreType, result.GameSeconds, result.BattleFieldId) );
			var back = result.GetGameResultPackets().Single();
			Assert.Equal( ("ann", BattleRank.S, PlayerGradeState.Up, 500, 15, 9000L), (back.Name, back.BattleRank, back.PlayerGradeState, back.Score, back.GainScore, back.Uuid) );
			Assert.Equal( (205, 4), back.RewardCharacterList.Select( r => (r.CharacterId, r.StarId) ).Single() );
			Assert.Equal( (9000L, 101, 3), result.GetCharacterParameters().Select( c => (c.Uuid, c.MasterId, c.StarId) ).Single() );
			Assert.Equal( 30, result.GetRewardBattleResultParameter().Single().ItemMasterId );

			var received = new DateTime( 2026, 1, 2, 3, 4, 5, DateTimeKind.Utc );
			var mails = new AdminMailRes { Count = 1 };
			mails.SetMailParams( new[] { new MailParameter( 1, 2, "subject", "body", 30, 4, true, false, false, received, received.AddDays( 7 ), null ) } );
			var mail = Resend<AdminMailRes>( mails ).GetMailParams().Single();
			Assert.Equal( ("subject", 4, received, received.AddDays( 7 ), (DateTime?)null), (mail.Name, mail.Stack, mail.Received, mail.Deadline, mail.ItemReceived) );

			var team = Resend<TeamInfoEvent>( Team() );
			Assert.Equal( (77L, 3), (team.GetTeamParameter().TeamId, team.GetTeamParameter().Version) );
			var member = team.GetMembers().Single();
			Assert.Equal( (7L, "ann", true, 101, 2), (member.PlayerId, member.PlayerName, member.IsLogin, member.CharacterId, member.SkinId) );
		}

		[Fact]
		public void CollectionUnpacksAnEventAndAResponse()
		{
			var collection = new PacketCollection();
			collection.StorePackets( new PacketBase[] { Team(), Friends() } );
			var events = Resend<PacketCollection>( collection ).GetEventDataArray();
			Assert.Equal( new[] { (byte)EventCode.TeamInfo, (byte)ResponseCode.FriendReq }, events.Select( e => e.Code ) );
			Assert.Equal( 77L, new TeamInfoEvent( events[ 0 ].Parameters ).GetTeamParameter().TeamId );
			Assert.Equal( "bo", new FriendRes( events[ 1 ].Parameters ).GetFriendListParameters()[ 1 ].Name );
		}

		[Fact]
		public void MissingKeysAndWrongTypes()
		{
			var table = Login().GetPacket();
			table.Remove( (byte)ParameterCode.Token );
			var login = new LoginReq( table );
			Assert.False( login.IsValid );
			Assert.NotEmpty( login.GetErrorMessage() );

			// A missing key reads as its default; a value of the wrong type ends the read there.
			var res = new GetCharacterAvatarAllRes { Parameters = new[] {
				new Dictionary<byte, object> { { 1, 9 }, { 2, true } },
				new Dictionary<byte, object> { { 0, 5 }, { 1, "9" }, { 2, true } } } };
			var avatars = res.GetCharacterAvatarParameters();
			Assert.Equal( (0, 9, true), (avatars[ 0 ].Id, avatars[ 0 ].CharacterId, avatars[ 0 ].Locked) );
			Assert.Equal( (5, 0, false), (avatars[ 1 ].Id, avatars[ 1 ].CharacterId, avatars[ 1 ].Locked) );
		}
	}
}
