/*
 * Response packet for one character deck, carrying its id, name, capacity and current slot index,
 * with the deck's characters held as a collection of PlayerCharacterPacketParameter dictionaries.
 * Both conversion methods catch any exception and pass its text to SetErrorMessage instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	public class CharacterDeckRes : PacketBase
	{
		private Dictionary<byte, object>[] _params;

		public override byte Code => (byte)ResponseCode.CharacterDeck;

		[PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
		public int DeckId { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
		public string Name { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Capacity, IsOptional = false)]
		public int Capacity { get; set; }

		/// <summary>
		/// Travels under ParameterCode.Number, the same code CharacterDeckListRes uses for Count.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int CurrentSlotIndex { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get
			{
				return _params;
			}
			set
			{
				_params = value;
			}
		}

		public CharacterDeckRes()
		{
		}

		public CharacterDeckRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void StoreOwnCharacterPacketParameterArray(PlayerCharacterPacketParameter[] packets)
		{
			try
			{
				// If packets is null, the exception comes before this assignment and Parameters
				// keeps its old value; if an element fails, Parameters is left partly filled.
				Parameters = new Dictionary<byte, object>[packets.Length];
				for (int i = 0; i < packets.Length; i++)
				{
					Parameters[i] = packets[i].GetPacket();
				}
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.ToString());
			}
		}

		public PlayerCharacterPacketParameter[] GetOwnCharacterPacketParameterArray()
		{
			// Stays null when Parameters is null; if an element fails, the returned array holds
			// nulls from that entry onward.
			PlayerCharacterPacketParameter[] result = null;
			try
			{
				result = new PlayerCharacterPacketParameter[Parameters.Length];
				for (int i = 0; i < Parameters.Length; i++)
				{
					result[i] = new PlayerCharacterPacketParameter(Parameters[i]);
				}
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.ToString());
			}
			return result;
		}
	}
}
