using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// 共有リワードテーブル参照成功
	/// </summary>
	public class ShareRewardRes : PacketBase
	{
		private bool result;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// Result uses parameter key 126, the same key as the other result flags in these
			// responses.
			get { return (byte)ResponseCode.ShareReward; }
		}
		/// <summary>
		/// リザルト
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
		public bool Result {
			get { return this.result; }
			set { this.result = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public ShareRewardRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ShareRewardRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
