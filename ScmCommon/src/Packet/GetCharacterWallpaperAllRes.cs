/*
 * Carries all wallpaper entries for a character as an array of dictionaries under the Collection
 * parameter code. SetCharacterWallpaperParameters turns CharacterWallpaperParameter objects into
 * dictionaries through GetPacket. GetCharacterWallpaperParameters wraps each dictionary back in a
 * new CharacterWallpaperParameter, keeping the index order in both directions.
 */
using System.Collections;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// キャラクター壁紙全取得（レスポンス）
	/// </summary>
	public class GetCharacterWallpaperAllRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.GetCharacterWallpaperAll; }
		}
		/// <summary>
		/// キャラクター壁紙(レスポンス)
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public GetCharacterWallpaperAllRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public GetCharacterWallpaperAllRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// キャラクター壁紙(レスポンス)
		/// </summary>
		public void SetCharacterWallpaperParameters(IList<CharacterWallpaperParameter> characterWallpaperParams)
		{
			// Replaces any earlier array with one of exactly characterWallpaperParams.Count slots.
			// A null argument throws before the assignment.
			this.Parameters = new Dictionary<byte, object>[characterWallpaperParams.Count];
			for (int i = 0; i < characterWallpaperParams.Count; i++)
			{
				this.Parameters[i] = characterWallpaperParams[i].GetPacket();
			}
		}


		/// <summary>
		/// キャラクター壁紙(レスポンス)
		/// </summary>
		public CharacterWallpaperParameter[] GetCharacterWallpaperParameters()
		{
			if (this.Parameters == null)
			{
				// A missing array gives an empty result, so callers never receive null from this
				// method.
				return new CharacterWallpaperParameter[0];
			}

			CharacterWallpaperParameter[] parameters = new CharacterWallpaperParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				parameters[i] = new CharacterWallpaperParameter(this.Parameters[i]);
			}

			return parameters;
		}

	}
}
