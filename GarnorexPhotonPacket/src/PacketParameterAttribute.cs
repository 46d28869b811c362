/*
 * Marks a packet property with its byte key and whether it may be absent.
 */
using System;

namespace Garnorex.Photon.Packet
{
	[System.AttributeUsage( AttributeTargets.Property )]
	public class PacketParameterAttribute : Attribute
	{
		// コード
		public byte Code{ get; set; }

		public bool IsOptional { get; set; }
	}
}
