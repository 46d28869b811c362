/*
 * Wraps the battle history list response. Each BattleHistoryRecord is turned into a dictionary by
 * its GetPacket method and stored in order under the Collection parameter, and
 * GetBattleHistoryRecords rebuilds records from those dictionaries through the dictionary
 * constructor.
 */
namespace Scm.Common.Packet
{
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	/// <summary>
	/// バトル履歴の一覧を取得する
	/// </summary>
	public class BattleHistoryRes :Garnorex.Photon.Packet.PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.BattleHistory; }
		}

		private Dictionary<byte, object>[] parameters;
		[Garnorex.Photon.Packet.PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public BattleHistoryRes()
		{
		}

		public BattleHistoryRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetBattleHistoryRecords(IList<BattleHistoryRecord> list)
		{
			// Overwrites any earlier array; a null list throws when Count is read.
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}

		public BattleHistoryRecord[] GetBattleHistoryRecords()
		{
			// Returns an empty array when Parameters is null, so callers can loop without a null
			// check.
			if (this.Parameters == null) { return new BattleHistoryRecord[] { }; }
			BattleHistoryRecord[] results = new BattleHistoryRecord[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				results[i] = new BattleHistoryRecord(this.Parameters[i]);
			}
			return results;
		}
	}
}
