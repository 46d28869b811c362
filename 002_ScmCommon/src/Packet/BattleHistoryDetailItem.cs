using System.Collections.Generic;

namespace Scm.Common.Packet
{
	/// <summary>
	/// One player's result in BattleHistoryDetailRes: Index names the player entry of the
	/// battle's BattleHistoryRecord (BattleHistoryPlayerItem.Index), beside its score, kills and deaths.
	/// </summary>
	public class BattleHistoryDetailItem
	{
		private const byte Code_Index = 0;
		private const byte Code_Score = 1;
		private const byte Code_Kill = 2;
		private const byte Code_Death = 3;

		public int Index { get; private set; }
		public int Score { get; private set; }
		public int Kill { get; private set; }
		public int Death { get; private set; }

		public BattleHistoryDetailItem(int index, int score, int kill, int death)
		{
			Index = index;
			Score = score;
			Kill = kill;
			Death = death;
		}

		/// <summary>
		/// A throwing read keeps the fields already assigned and leaves the rest default.
		/// </summary>
		internal BattleHistoryDetailItem(Dictionary<byte, object> parameters)
		{
			try
			{
				Index = Utility.TryGetValue<int>(parameters, Code_Index);
				Score = Utility.TryGetValue<int>(parameters, Code_Score);
				Kill = Utility.TryGetValue<int>(parameters, Code_Kill);
				Death = Utility.TryGetValue<int>(parameters, Code_Death);
			}
			catch (System.Exception) { }
		}

		internal Dictionary<byte, object> GetPacket()
		{
			var packet = new Dictionary<byte, object>();

			packet[Code_Index] = Index;
			packet[Code_Score] = Score;
			packet[Code_Kill] = Kill;
			packet[Code_Death] = Death;

			return packet;
		}
	}
}
