using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Xunit;

namespace ScmCommon.Tests
{
	public class PacketCollectionTests
	{
		static PacketCollection Inner( byte code, string text )
		{
			var inner = new PacketCollection();
			inner.Codes = new byte[] { code };
			inner.Parameters = new[] { new Dictionary<byte, object> { { 1, text } } };
			return inner;
		}

		[Fact]
		public void StoredPacketsComeBackAsCodesAndTables()
		{
			var collection = new PacketCollection();
			collection.StorePackets( new PacketBase[] { Inner( 5, "a" ), Inner( 6, "b" ) } );
			var received = new PacketCollection( collection.GetPacket() );
			Assert.True( received.IsValid );

			var events = received.GetEventDataArray();
			Assert.Equal( 2, events.Length );
			Assert.All( events, e => Assert.Equal( PacketCollection.PacketCode, e.Code ) );
			var second = new PacketCollection( events[ 1 ].Parameters );
			Assert.Equal( new byte[] { 6 }, second.Codes );
			Assert.Equal( "b", second.Parameters[ 0 ][ 1 ] );
		}

		[Fact]
		public void TableWithoutRequiredKeyIsInvalid()
		{
			var received = new PacketCollection( new Dictionary<byte, object> { { 0, new byte[] { 1 } } } );
			Assert.False( received.IsValid );
			Assert.NotEmpty( received.GetErrorMessage() );
		}
	}
}
