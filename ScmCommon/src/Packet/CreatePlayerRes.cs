/*
 * Response packet reporting the outcome of creating a player, carrying the result as a byte plus a
 * long id.
 */
using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using System.Collections.Generic;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	public class CreatePlayerRes : PacketBase
	{
		private byte createPlayerResult;

		private long id;

		public override byte Code => (byte)ResponseCode.CreatePlayer;

		/// <summary>
		/// The raw byte is the property that carries the packet attribute; CreatePlayerResult only
		/// wraps it.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
		public byte _createPlayerResult
		{
			get
			{
				return createPlayerResult;
			}
			set
			{
				createPlayerResult = value;
			}
		}

		/// <summary>
		/// Casting does not check that the byte names a defined CreatePlayerResult value.
		/// </summary>
		public CreatePlayerResult CreatePlayerResult
		{
			get
			{
				return (CreatePlayerResult)_createPlayerResult;
			}
			set
			{
				_createPlayerResult = (byte)value;
			}
		}

		[PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
		public long Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public CreatePlayerRes()
		{
		}

		public CreatePlayerRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
