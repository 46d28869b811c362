using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// 使用中のアバター　設定
	/// </summary>
	public class SetCurrentAvatarRes : PacketBase
	{
		private bool result;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			// This response carries only the success flag, not the avatar that was set.
			get { return (byte)ResponseCode.SetCurrentAvatar; }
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
		public SetCurrentAvatarRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public SetCurrentAvatarRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
