/*
 * Carries the response to resetting a battle player's remaining lives: a side index, the player's
 * in-field ID and a success flag. Each is a required parameter with no conversion methods, written
 * and read straight through its property.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// バトルプレイヤーの残機リセット
	/// </summary>
	public class ResetDeckCharaLifeRes : PacketBase
	{
		private int index;
		/// <summary>
		/// Being a short, an in-field ID in this packet is limited to the range -32768 through
		/// 32767.
		/// </summary>
		private short inFieldId;
		private bool result;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.ResetDeckCharaLife; }
		}
		/// <summary>
		/// 所属ゲーム陣営
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Index {
			get { return this.index; }
			set { this.index = value; }
		}
		/// <summary>
		/// ゲーム内ID（戦場でのID)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
		public short InFieldId {
			get { return this.inFieldId; }
			set { this.inFieldId = value; }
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
		public ResetDeckCharaLifeRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ResetDeckCharaLifeRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}
	}
}
