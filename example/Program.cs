using System;
using System.IO;
using Garnorex.Photon.Packet;
using Scm.Common;
using Scm.Common.Fusion;
using Scm.Common.GameParameter;
using Scm.Common.Master;
using Scm.Common.Packet;
using Scm.Common.XwMaster;

namespace ScmCommonExample
{
	/// <summary>
	/// Uses the library as a game would: loads masters from the CSV files in data/, computes a
	/// character's stats, and sends two requests through a PacketCollection table.
	/// </summary>
	static class Program
	{
		static string Data( string file )
		{
			return Path.Combine( AppContext.BaseDirectory, "data", file );
		}

		static void Main()
		{
			TextMaster.Instance.ReadMasterData( Data( "texts.csv" ) );
			string text;
			foreach( var language in new[] { Language.English, Language.ChineseSimplified } )
			{
				Utility.Language = language;
				TextMaster.Instance.GetText( 1, new[] { "Player" }, out text );
				Console.WriteLine( "Text 1 in " + language + ": " + text );
			}

			PlayerLevelMaster.Instance.ReadMasterData( Data( "player_levels.csv" ) );
			Console.WriteLine( "Player level at 350 exp: " + PlayerLevelMaster.Instance.GetLevelByExp( 350 ) );

			CharaRankMaster.Instance.ReadMasterData( Data( "character_ranks.csv" ) );
			BattleLevelMaster.Instance.ReadMasterData( Data( "battle_levels.csv" ) );
			// Character 10 at rank 2, powerup level 11, synchro 5% on hit points, a 20 hit point slot.
			var avatar = new AvatarParameter( 10, 2, 11, 5, 0, 0, 0, 20, 0, 0, 0 );
			avatar.SetBattleLevel( 2 );
			Console.WriteLine( "Avatar at battle level 2: HitPoint " + avatar.HitPoint() + ", Attack " + avatar.Attack()
				+ ", Extra " + avatar.Extra() + ", Defense " + avatar.Defense() );

			var login = new LoginReq { PlatformType = PlatformType.Android, MarketType = MarketType.Unknown,
				Language = Language.English, AuthType = 1, Token = "token-1", VersionName = "1.0.0", Cookie = "cookie-1" };
			var chat = new ChatReq { ChatType = ChatType.Say, Text = "hello" };
			var collection = new PacketCollection();
			collection.StorePackets( new PacketBase[] { login, chat } );
			var received = new PacketCollection( collection.GetPacket() );
			foreach( var data in received.GetEventDataArray() )
			{
				if( data.Code == login.Code )
				{
					var req = new LoginReq( data.Parameters );
					Console.WriteLine( "LoginReq code " + data.Code + ": " + req.PlatformType + ", " + req.Language
						+ ", token " + req.Token + ", version " + req.VersionName );
				}
				else
				{
					var req = new ChatReq( data.Parameters );
					Console.WriteLine( "ChatReq code " + data.Code + ": " + req.ChatType + ", \"" + req.Text + "\"" );
				}
			}
		}
	}
}
