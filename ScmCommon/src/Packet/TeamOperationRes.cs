using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// チーム操作成功
	/// </summary>
	public class TeamOperationRes : PacketBase
	{
		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response has no fields; the code alone reports a successful team operation.
			get { return (byte)ResponseCode.TeamOperation; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public TeamOperationRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public TeamOperationRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
