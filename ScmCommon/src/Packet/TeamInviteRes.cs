using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// チーム勧誘成功
	/// </summary>
	public class TeamInviteRes : PacketBase
	{
		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response has no fields; the code alone signals that the invitation succeeded.
			get { return (byte)ResponseCode.TeamInvite; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public TeamInviteRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public TeamInviteRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
