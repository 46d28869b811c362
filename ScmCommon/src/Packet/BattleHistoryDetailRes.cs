/*
 * Carries a battle history detail response as an array of byte-keyed dictionaries under the
 * Collection parameter, one per game result entry. BattleHistoryPlayerItem turns one player's
 * index, IDs, team and skin into such a dictionary and back. SetBattleHistoryDetailItems fills the
 * array before sending, and GetBattleHistoryDetailItems rebuilds the entries, keeping list order.
 */
namespace Scm.Common.Packet
{
	using System;
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	/// <summary>
	/// バトル履歴詳細取得
	/// </summary>
	public class BattleHistoryDetailRes : Garnorex.Photon.Packet.PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.BattleHistoryDetail; }
		}

		private Dictionary<byte, object>[] parameters;
		[Garnorex.Photon.Packet.PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public BattleHistoryDetailRes()
		{
		}

		public BattleHistoryDetailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetBattleHistoryDetailItems(IList<GameResultPacketParameter> list)
		{
			// A new array replaces any earlier one, sized to the list; a null list throws when
			// Count is read.
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}

		public GameResultPacketParameter[] GetBattleHistoryDetailItems()
		{
			// With nothing set or received, callers get an empty array rather than null.
			if (this.Parameters == null) { return new GameResultPacketParameter[] { }; }
			GameResultPacketParameter[] results = new GameResultPacketParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				results[i] = new GameResultPacketParameter(this.Parameters[i]);
			}
			return results;
		}
	}

	public class BattleHistoryPlayerItem
	{
		/// <summary>
		/// GetPacket and the dictionary constructor share these keys, so changing one side alone
		/// breaks the round trip.
		/// </summary>
		private const byte Code_Index = 1;
		private const byte Code_PlayerID = 2;
		private const byte Code_CharacterID = 3;
		private const byte Code_TeamType = 4;
		private const byte Code_SkinID = 5;

		public int Index { get; private set; }
		public int PlayerID { get; private set; }
		public int CharacterID { get; private set; }
		public byte TeamType { get; private set; }
		public int SkinID { get; private set; }

		public BattleHistoryPlayerItem(int index, int playerID, int characterID, byte teamType, int skinID)
		{
			this.Index = index;
			this.PlayerID = playerID;
			this.CharacterID = characterID;
			this.TeamType = teamType;
			this.SkinID = skinID;
		}

		internal Dictionary<byte, object> GetPacket()
		{
			Dictionary<byte, object> result = new Dictionary<byte, object>();
			result[Code_Index] = this.Index;
			result[Code_PlayerID] = this.PlayerID;
			result[Code_CharacterID] = this.CharacterID;
			result[Code_TeamType] = this.TeamType;
			result[Code_SkinID] = this.SkinID;
			return result;
		}

		/// <summary>
		/// With null input every property keeps its default of zero. For example, GetPacket on new
		/// BattleHistoryPlayerItem(1, 42, 7, 2, 3) gives {1:1, 2:42, 3:7, 4:2, 5:3}, which this
		/// constructor reads back by the same keys.
		/// </summary>
		internal BattleHistoryPlayerItem(Dictionary<byte, object> parameters)
		{
			if (parameters != null)
			{
				this.Index = Utility.TryGetValue<int>(parameters, Code_Index);
				this.PlayerID = Utility.TryGetValue<int>(parameters, Code_PlayerID);
				this.CharacterID = Utility.TryGetValue<int>(parameters, Code_CharacterID);
				this.TeamType = Utility.TryGetValue<byte>(parameters, Code_TeamType);
				this.SkinID = Utility.TryGetValue<int>(parameters, Code_SkinID);
			}
		}
	}
}
