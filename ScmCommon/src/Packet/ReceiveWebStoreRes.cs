using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// ウェブストア恩恵受け取り
	/// </summary>
	public class ReceiveWebStoreRes : PacketBase
	{
		private bool result;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// Result is true when the benefit was received.
			get { return (byte)ResponseCode.ReceiveWebStore; }
		}
		/// <summary>
		/// リザルト(true:成功)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
		public bool Result {
			get { return this.result; }
			set { this.result = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public ReceiveWebStoreRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ReceiveWebStoreRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
