/*
 * Carries the quest list as an array of dictionaries under the Collection code and, optionally,
 * one reward event dictionary under the Reward code. SetQuestList and GetQuestList convert between
 * QuestParameter objects and the array in matching index order. SetRewardEvent and GetRewardEvent
 * do the same for a single RewardEvent, passing null through in both directions.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// クエスト一覧(レスポンス)
	/// </summary>
	public class QuestRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;
		/// <summary>
		/// Marked optional, so it stays null on a packet that has no reward event.
		/// </summary>
		private Dictionary<byte, object> rewardEvent;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.Quest; }
		}
		/// <summary>
		/// クエスト情報
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}
		/// <summary>
		/// １クエストが達成したときに発生するスピーカーイベント
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Reward, IsOptional = true)]
		public Dictionary<byte, object> RewardEvent {
			get { return this.rewardEvent; }
			set { this.rewardEvent = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public QuestRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public QuestRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// クエスト情報設定
		/// </summary>
		public void SetQuestList(IList<QuestParameter> list)
		{
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}


		/// <summary>
		/// クエスト情報
		/// </summary>
		public QuestParameter[] GetQuestList()
		{
			if (this.Parameters == null)
			{
				// When no quest array is set, the result is an empty array rather than null.
				return new QuestParameter[0];
			}

			QuestParameter[] parameters = new QuestParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				parameters[i] = new QuestParameter(this.Parameters[i]);
			}

			return parameters;
		}


		/// <summary>
		/// １クエストが達成したときに発生するスピーカーイベント
		/// </summary>
		public void SetRewardEvent(RewardEvent rewardEvent)
		{
			// A null argument clears the stored dictionary, after which GetRewardEvent returns
			// null.
			this.RewardEvent = rewardEvent != null ? rewardEvent.GetPacket() : null;
		}


		/// <summary>
		/// １クエストが達成したときに発生するスピーカーイベント
		/// </summary>
		public RewardEvent GetRewardEvent()
		{
			// Each call builds a new RewardEvent from the stored dictionary.
			return this.RewardEvent != null ? new RewardEvent(this.RewardEvent) : null;
		}

	}
}
