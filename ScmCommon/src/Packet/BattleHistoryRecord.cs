/*
 * Describes one battle in the history list: judge, battle type, time, duration, IDs and score type
 * as required packet parameters, plus the players who took part as an array of dictionaries.
 * SetPlayerItemParams fills that array from BattleHistoryPlayerItem objects, and
 * GetPlayerItemParams rebuilds them in the same order. BattleHistoryRes nests whole records of
 * this type.
 */
namespace Scm.Common.Packet
{
        using Garnorex.Photon.Packet;
        using System.Collections.Generic;
        using Scm.Common.PacketCode;

	public class BattleHistoryRecord : PacketBase
	{
		public override byte Code
		{
			get { return 198; }
		}

		private byte judgeTypeId;
		[PacketParameter(Code = (byte)ParameterCode.Judge, IsOptional = false)]
		public byte JudgeTypeID
		{
			get { return judgeTypeId; }
			set { judgeTypeId = value; }
		}

		private byte battleType;
		[PacketParameter(Code = (byte)ParameterCode.BattleType, IsOptional = false)]
		public byte BattleType
		{
			get { return battleType; }
			set { battleType = value; }
		}

		private long battleTime;
		[PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = false)]
		public long BattleTime
		{
			get { return battleTime; }
			set { battleTime = value; }
		}

		private long duration;
		/// <summary>
		/// Keyed by the literal parameter code 172 rather than a ParameterCode member.
		/// </summary>
		[PacketParameter(Code = 172, IsOptional = false)]
		public long Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		private long battleId;
		[PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
		public long BattleID
		{
			get { return battleId; }
			set { battleId = value; }
		}

		private int fieldId;
		[PacketParameter(Code = (byte)ParameterCode.FieldId, IsOptional = false)]
		public int FieldID
		{
			get { return fieldId; }
			set { fieldId = value; }
		}

		private int scoreType;
		[PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
		public int ScoreType
		{
			get { return scoreType; }
			set { scoreType = value; }
		}

		/// <summary>
		/// Holds one dictionary per player, each built by BattleHistoryPlayerItem.GetPacket.
		/// </summary>
		private Dictionary<byte, object>[] parameters;
		[Garnorex.Photon.Packet.PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public BattleHistoryRecord()
		{
		}

		public BattleHistoryRecord(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetPlayerItemParams(IList<BattleHistoryPlayerItem> list)
		{
			// Replaces any earlier player array, one dictionary per list entry in list order; a
			// null list throws on Count.
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}

		public BattleHistoryPlayerItem[] GetPlayerItemParams()
		{
			// Returns an empty array, not null, when no players were set or received.
			if (this.Parameters == null) { return new BattleHistoryPlayerItem[] { }; }
			BattleHistoryPlayerItem[] results = new BattleHistoryPlayerItem[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				// A null element yields an item whose properties are all zero, because that
				// constructor skips reading on null.
				results[i] = new BattleHistoryPlayerItem(this.Parameters[i]);
			}
			return results;
		}
	}
}
