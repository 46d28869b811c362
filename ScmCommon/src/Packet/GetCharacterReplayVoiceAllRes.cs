/*
 * Carries all replay voice entries for a character as an array of dictionaries under the
 * Collection parameter code. The set method turns each ReplayVoiceParameter into a dictionary with
 * GetPacket, in list order. The get method rebuilds one ReplayVoiceParameter per dictionary, so
 * the two round-trip only if GetPacket and the dictionary constructor use the same keys.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// キャラクターリプレイボイス全取得(レスポンス)
	/// </summary>
	public class GetCharacterReplayVoiceAllRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.GetCharacterReplayVoiceAll; }
		}
		/// <summary>
		/// キャラクターリプレイボイス(レスポンス)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public GetCharacterReplayVoiceAllRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public GetCharacterReplayVoiceAllRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// キャラクターリプレイボイス(レスポンス)
		/// </summary>
		public void SetCharacterReplayVoiceParameters(IList<ReplayVoiceParameter> replayVoiceParams)
		{
			// A zero-count list gives a zero-length array, which the get method turns back into an
			// empty result.
			this.Parameters = new Dictionary<byte, object>[replayVoiceParams.Count];
			for (int i = 0; i < replayVoiceParams.Count; i++)
			{
				this.Parameters[i] = replayVoiceParams[i].GetPacket();
			}
		}


		/// <summary>
		/// キャラクターリプレイボイス(レスポンス)
		/// </summary>
		public ReplayVoiceParameter[] GetCharacterReplayVoiceParameters()
		{
			if (this.Parameters == null)
			{
				return new ReplayVoiceParameter[0];
			}

			ReplayVoiceParameter[] parameters = new ReplayVoiceParameter[this.Parameters.Length];
			// Bounded by the new array's length, which equals this.Parameters.Length, so every
			// dictionary is converted.
			for (int i = 0; i < parameters.Length; i++)
			{
				parameters[i] = new ReplayVoiceParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
