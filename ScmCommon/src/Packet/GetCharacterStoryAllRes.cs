/*
 * Carries all story entries for a character as an array of dictionaries under the Collection
 * parameter code. SetCharacterStoryParameters turns CharacterStoryParameter objects into
 * dictionaries with GetPacket. GetCharacterStoryParameters rebuilds one object per dictionary in
 * the same index order.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// キャラクターストーリー全取得(レスポンス)
	/// </summary>
	public class GetCharacterStoryAllRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.GetCharacterStoryAll; }
		}
		/// <summary>
		/// キャラクターストーリー(レスポンス)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public GetCharacterStoryAllRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public GetCharacterStoryAllRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// キャラクターストーリー(レスポンス)
		/// </summary>
		public void SetCharacterStoryParameters(IList<CharacterStoryParameter> characterStoryParams)
		{
			this.Parameters = new Dictionary<byte, object>[characterStoryParams.Count];
			// Loops on the new array's length, which equals characterStoryParams.Count, so each
			// input item is converted once, in order.
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				this.Parameters[i] = characterStoryParams[i].GetPacket();
			}
		}


		/// <summary>
		/// キャラクターストーリー(レスポンス)
		/// </summary>
		public CharacterStoryParameter[] GetCharacterStoryParameters()
		{
			if (this.Parameters == null)
			{
				// When no array is set, the result is an empty array instead of null.
				return new CharacterStoryParameter[0];
			}

			// The result is index-aligned with Parameters: dictionary 0 becomes result 0,
			// dictionary 1 becomes result 1, and so on.
			CharacterStoryParameter[] parameters = new CharacterStoryParameter[this.Parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				parameters[i] = new CharacterStoryParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
