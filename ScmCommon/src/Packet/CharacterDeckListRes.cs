/*
 * Response packet listing character decks: a Count plus a collection in which each
 * CharacterDeckRes is stored as its own packet dictionary, so deck packets nest inside this one.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	public class CharacterDeckListRes : PacketBase
	{
		private Dictionary<byte, object>[] _params;

		public override byte Code => (byte)ResponseCode.CharacterDeckList;

		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Count { get; set; }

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

		public CharacterDeckListRes()
		{
		}

		public CharacterDeckListRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetDeckListParams(IList<CharacterDeckRes> list)
		{
			// Count is not taken from list.Count here; the caller sets it separately.
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public CharacterDeckRes[] GetDeckListPackets()
		{
			// Unlike CharacterDeckRes, a missing collection gives an empty array here, and each
			// deck is rebuilt through its dictionary constructor.
			if (Parameters == null)
			{
				return new CharacterDeckRes[0];
			}
			CharacterDeckRes[] decks = new CharacterDeckRes[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				decks[i] = new CharacterDeckRes(Parameters[i]);
			}
			return decks;
		}
	}
}
