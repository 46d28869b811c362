/*
 * Carries the player's matching records and rank data. These are a two-slot dictionary array for
 * quick-match and rank-match records, the score, the next score, the season's highest rank and an
 * optional serial. SetMatchingRecords fills the slots by fixed index, and GetQuickMatching and
 * GetRankMatching read them back by the same index as new PlayerMatchParameter objects.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// 自分の勝率リスト一覧(レスポンス)
	/// </summary>
	public class PlayerMiscInfoRes : PacketBase
	{
		/// <summary>
		/// Slot indexes in Parameters are quick matching at 0 and rank matching at 1. Code_Max is
		/// the highest index, so the array length is Code_Max + 1 = 2.
		/// </summary>
		private const byte Code_QuickMatching = 0;
		private const byte Code_RankMatching = 1;
		private const byte Code_Max = 1;
		
		private Dictionary<byte, object>[] parameters;
		private int score;
		private int nextScore;
		private int maxRank;
		private int serial;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.PlayerMiscInfo; }
		}
		/// <summary>
		/// Parameters List
		/// </summary>
		[PacketParameter(Code = 179, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}
		/// <summary>
		/// スコア
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Score, IsOptional = false)]
		public int Score {
			get { return this.score; }
			set { this.score = value; }
		}
		/// <summary>
		/// スコア(Next)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int NextScore {
			get { return this.nextScore; }
			set { this.nextScore = value; }
		}
		/// <summary>
		/// 今シーズンの最大ランク
		/// </summary>
		[PacketParameter(Code = 168, IsOptional = false)]
		public int MaxRank {
			get { return this.maxRank; }
			set { this.maxRank = value; }
		}
		/// <summary>
		/// Misc情報の連番
		/// </summary>
		[PacketParameter(Code = 197, IsOptional = true)]
		public int Serial {
			get { return this.serial; }
			set { this.serial = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public PlayerMiscInfoRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public PlayerMiscInfoRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// 勝率設定
		/// </summary>
		public void SetMatchingRecords(PlayerMatchParameter quickMatching, PlayerMatchParameter rankMatching)
		{
			// Both arguments must be non-null, since GetPacket is called on each of them.
			this.Parameters = new Dictionary<byte, object>[Code_Max + 1];
			this.Parameters[Code_QuickMatching] = quickMatching.GetPacket();
			this.Parameters[Code_RankMatching] = rankMatching.GetPacket();
		}


		/// <summary>
		/// クイックマッチング勝率取得
		/// </summary>
		public PlayerMatchParameter GetQuickMatching()
		{
			if (this.Parameters == null)
			{
				// Unlike the list packets in this set, a missing array gives null here, so callers
				// must check the result.
				return null;
			}
			return new PlayerMatchParameter(this.Parameters[Code_QuickMatching]);
		}
		/// <summary>
		/// ランクマッチング勝率取得
		/// </summary>
		public PlayerMatchParameter GetRankMatching()
		{
			if (this.Parameters == null)
			{
				return null;
			}
			// Index 1 assumes the two-slot layout SetMatchingRecords builds. A received array with
			// fewer entries would throw here.
			return new PlayerMatchParameter(this.Parameters[Code_RankMatching]);
		}
	}
}
