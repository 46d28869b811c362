/*
 * Carries the dungeon list response: the current and maximum energy as plain ints, plus one
 * dictionary per dungeon. A sender calls SetDungeonParameters to turn DungeonParameter objects
 * into dictionaries through GetPacket. A receiver calls GetDungeonParameters to rebuild them from
 * those dictionaries, so the two sides rely on GetPacket and the DungeonParameter dictionary
 * constructor agreeing on keys.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// ダンジョンリスト情報(レスポンス)
	/// </summary>
	public class DungeonListRes : PacketBase
	{
		private int energy;
		private int maxEnergy;
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.DungeonList; }
		}
		/// <summary>
		/// 現在のエネルギー
		/// </summary>
		[PacketParameter(Code = 120, IsOptional = false)]
		public int Energy {
			get { return this.energy; }
			set { this.energy = value; }
		}
		/// <summary>
		/// 最大エネルギー
		/// </summary>
		[PacketParameter(Code = 121, IsOptional = false)]
		public int MaxEnergy {
			get { return this.maxEnergy; }
			set { this.maxEnergy = value; }
		}
		/// <summary>
		/// ダンジョン情報
		/// </summary>
		[PacketParameter(Code = 12, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public DungeonListRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public DungeonListRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// ダンジョン情報設定
		/// </summary>
		public void SetDungeonParameters(IList<DungeonParameter> list)
		{
			// The array is sized to list.Count and filled in list order, so an empty list gives a
			// zero-length array. A null list throws before Parameters is replaced.
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}


		/// <summary>
		/// ダンジョン情報取得
		/// </summary>
		public DungeonParameter[] GetDungeonParameters()
		{
			if (this.Parameters == null)
			{
				// A null array, as on a packet whose dungeon data was never set, gives an empty
				// array rather than null, so callers can loop without a check.
				return new DungeonParameter[0];
			}

			DungeonParameter[] parameters = new DungeonParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				parameters[i] = new DungeonParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
