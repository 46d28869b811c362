/*
 * Bundles several packets into one, whose own Code is 0. Each packet's Code and its GetPacket
 * dictionary are kept in two parallel arrays, sent as required parameters 0 and 1.
 * GetEventDataArray pairs them back up.
 */
using System;
using System.Collections.Generic;

namespace Garnorex.Photon.Packet
{
	public class PacketCollection : PacketBase
	{
		// 複数のパケットをまとめて送受信するためのパケット
		public const byte PacketCode = 0;
		private const byte ParameterCode_Codes = 0;
		private const byte ParameterCode_Collection = 1;
		public override byte Code { get{return PacketCode;} }

		[PacketParameter( Code = PacketCollection.ParameterCode_Codes, IsOptional = false )]
		public byte[] Codes{ get; set; }
		[PacketParameter( Code = PacketCollection.ParameterCode_Collection, IsOptional = false )]
		public Dictionary<byte,object>[] Parameters{ get; set; }

		public PacketCollection()
		{
		}
		public PacketCollection( Dictionary<byte, object> parameters ) : base( parameters )
		{
		}

		/// <summary>
		/// A null array or element throws and is recorded, leaving the arrays partly filled. A
		/// sub-packet's GetPacket failure does not throw: it yields an empty dictionary and marks
		/// only that sub-packet invalid.
		/// </summary>
		public void StorePackets( PacketBase[] packets )
		{
			try
			{
				Codes = new byte[ packets.Length ];
				Parameters = new Dictionary< byte, object >[ packets.Length ];
				for( int i = 0; i < packets.Length; ++i )
				{
					Codes[ i ] = packets[ i ].Code;
					Parameters[ i ] = packets[ i ].GetPacket();
				}
			} catch( Exception e )
			{
				SetErrorMessage( e.ToString() );
			}
		}
		/// <summary>
		/// Copies list[index] through list[index + count - 1]; for example, index 2 and count 3
		/// copy elements 2, 3 and 4.
		/// </summary>
		public void StorePackets( IList<PacketBase> list, int index, int count )
		{
			try
			{
				Codes = new byte[ count ];
				Parameters = new Dictionary< byte, object >[ count ];
				for( int i = 0; i < count; ++i )
				{
					Codes[ i ] = list[ index + i ].Code;
					Parameters[ i ] = list[ index + i ].GetPacket();
				}
			} catch( Exception e )
			{
				SetErrorMessage( e.ToString() );
			}
		}
		/// <summary>
		/// Returns null when Codes or Parameters is null. A length mismatch is recorded, but the
		/// loop still runs, so a shorter Parameters array throws and leaves the trailing entries
		/// null.
		/// </summary>
		public EventData[] GetEventDataArray()
		{
			EventData[] eventDatas = null;
			try
			{
				if( Codes.Length != Parameters.Length )
				{
					SetErrorMessage( "PacketCollection is not consistent"  );
				}
				eventDatas = new EventData[ Codes.Length ];
				for( int i = 0; i < Codes.Length; ++i )
				{
					eventDatas[ i ] = new EventData( Codes[ i ], Parameters[ i ] );
				}
			} catch( Exception e )
			{
				SetErrorMessage( e.ToString() );
			}
			return eventDatas;
		}

		public class EventData
		{
			public byte Code { get; private set; }
			public Dictionary<byte,object> Parameters { get; private set; }
			internal EventData( byte code, Dictionary< byte, object > parameters )
			{
				this.Code = code;
				this.Parameters = parameters;
			}
		}
	}
}
