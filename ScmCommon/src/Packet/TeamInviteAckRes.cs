using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// チーム内部用参加要請受諾応答
	/// </summary>
	public class TeamInviteAckRes : PacketBase
	{
		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response has no fields; the code itself signals acceptance.
			get { return (byte)ResponseCode.TeamInviteAck; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public TeamInviteAckRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public TeamInviteAckRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
