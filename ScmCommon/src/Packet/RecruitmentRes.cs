using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// リクルート(レスポンス)
	/// </summary>
	public class RecruitmentRes : PacketBase
	{
		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response has no fields; receiving this code alone is the whole reply.
			get { return (byte)ResponseCode.Recruitment; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public RecruitmentRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public RecruitmentRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
