using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// ガイドのステップ情報取得
	/// </summary>
	public class GetGuideRes : PacketBase
	{
		private bool result;
		private int step;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This is the read counterpart of SetGuideRes and has an identical field layout under
			// a different code.
			get { return (byte)ResponseCode.GetGuideStep; }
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
		/// ステップ状況
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Step {
			get { return this.step; }
			set { this.step = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public GetGuideRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public GetGuideRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
