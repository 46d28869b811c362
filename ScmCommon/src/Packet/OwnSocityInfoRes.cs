using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// 自分のソサエティ情報(レスポンス)
	/// </summary>
	public class OwnSocityInfoRes : PacketBase
	{
		private bool result;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response carries only a success flag and no details about the society.
			get { return (byte)ResponseCode.OwnSocityInfo; }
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
		public OwnSocityInfoRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public OwnSocityInfoRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
