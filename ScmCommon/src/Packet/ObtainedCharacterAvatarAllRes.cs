/*
 * Carries the player's obtained character avatars as an array of dictionaries under the Collection
 * parameter code. SetObtainedCharacterAvatarParameter turns each ObtainedCharacterAvatarParameter
 * into a dictionary with GetPacket. GetObtainedCharacterAvatarParameter wraps each dictionary back
 * in a new object, so position i in the input list is position i in the result.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// 取得済みキャラクターアバター全取得(レスポンス)
	/// </summary>
	public class ObtainedCharacterAvatarAllRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.ObtainedAllCharacterAvatar; }
		}
		/// <summary>
		/// 取得済みキャラクターアバター全取得(レスポンス)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public ObtainedCharacterAvatarAllRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ObtainedCharacterAvatarAllRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// 取得済みキャラクターアバター全取得(レスポンス)
		/// </summary>
		public void SetObtainedCharacterAvatarParameter(IList<ObtainedCharacterAvatarParameter> characterAvatarParams)
		{
			// Sized from the input count, so an empty list gives an empty array rather than
			// leaving an earlier one in place.
			this.Parameters = new Dictionary<byte, object>[characterAvatarParams.Count];
			for (int i = 0; i < characterAvatarParams.Count; i++)
			{
				this.Parameters[i] = characterAvatarParams[i].GetPacket();
			}
		}


		/// <summary>
		/// 取得済みキャラクターアバター全取得(レスポンス)
		/// </summary>
		public ObtainedCharacterAvatarParameter[] GetObtainedCharacterAvatarParameter()
		{
			if (this.Parameters == null)
			{
				// A null Parameters, for example on a packet never filled in, returns an empty
				// array instead of null.
				return new ObtainedCharacterAvatarParameter[0];
			}

			ObtainedCharacterAvatarParameter[] parameters = new ObtainedCharacterAvatarParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				parameters[i] = new ObtainedCharacterAvatarParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
