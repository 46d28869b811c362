/*
 * Carries every character avatar entry as a dictionary under the Collection parameter code,
 * together with the ID of the avatar in use under code 92. SetCharacterAvatarParameters turns
 * CharacterAvatarParameter objects into dictionaries with GetPacket. GetCharacterAvatarParameters
 * wraps each dictionary back in a new CharacterAvatarParameter, and CurrentAvatarId is set and
 * read on its own.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// キャラクターアバター全取得(レスポンス)
	/// </summary>
	public class GetCharacterAvatarAllRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;
		/// <summary>
		/// Plain int with no tie to the array; nothing here checks that it matches an entry in
		/// Parameters.
		/// </summary>
		private int currentAvatarId;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.GetCharacterAvatarAll; }
		}
		/// <summary>
		/// キャラクターアバター（レスポンス）
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}
		/// <summary>
		/// 使用中のアバターID
		/// </summary>
		[PacketParameter(Code = 92, IsOptional = false)]
		public int CurrentAvatarId {
			get { return this.currentAvatarId; }
			set { this.currentAvatarId = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public GetCharacterAvatarAllRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public GetCharacterAvatarAllRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// キャラクターアバター（レスポンス）
		/// </summary>
		public void SetCharacterAvatarParameters(IList<CharacterAvatarParameter> characterAvatarParams)
		{
			// Replaces any earlier array. Entry i comes from characterAvatarParams[i], so two
			// input items give two dictionaries in the same order.
			this.Parameters = new Dictionary<byte, object>[characterAvatarParams.Count];
			for (int i = 0; i < characterAvatarParams.Count; i++)
			{
				this.Parameters[i] = characterAvatarParams[i].GetPacket();
			}
		}


		/// <summary>
		/// キャラクターアバター（レスポンス）
		/// </summary>
		public CharacterAvatarParameter[] GetCharacterAvatarParameters()
		{
			if (this.Parameters == null)
			{
				// A null Parameters returns an empty array, never null.
				return new CharacterAvatarParameter[0];
			}

			CharacterAvatarParameter[] parameters = new CharacterAvatarParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				parameters[i] = new CharacterAvatarParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
