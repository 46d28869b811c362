/*
 * Wraps the response to a proxied request. ActualCode, under parameter code 16, names the request
 * acted on, and Parameters, under code 179, holds that packet's own dictionary as one nested
 * value. The outer Code is ResponseCode.ProxyReq for every instance, so a receiver tells proxied
 * packets apart only by ActualCode.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// マスターサーバー経由の非マスター専用パケットレスポンス
	/// </summary>
	public class ProxyRes : PacketBase
	{
		private byte actualCode;
		private Dictionary<byte, object> parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.ProxyReq; }
		}
		/// <summary>
		/// プロキシ実行対象となるリクエストのコード
		/// </summary>
		[PacketParameter(Code = 16, IsOptional = false)]
		public byte ActualCode {
			get { return this.actualCode; }
			set { this.actualCode = value; }
		}
		/// <summary>
		/// パケットの中身をそのまま入れる
		/// </summary>
		[PacketParameter(Code = 179, IsOptional = false)]
		public Dictionary<byte, object> Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public ProxyRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ProxyRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
