using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// ガイドのステップ情報書き込み
	/// </summary>
	public class SetGuideRes : PacketBase
	{
		private bool result;
		private int step;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// The Step value rides on key 12, which other responses reuse for unrelated fields, so
			// keys are only unique within one message.
			get { return (byte)ResponseCode.SetGuideStep; }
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
		public SetGuideRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public SetGuideRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
