/*
 * Carries the list that maps server mode IDs to categories, as an array of dictionaries under the
 * Collection code. Unlike the other list packets here, both conversion methods catch any exception
 * and pass its text to SetErrorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	/// <summary>
	/// サーバーモードIDとカテゴリの対応一覧
	/// </summary>
	public class ServerMappingRes : PacketBase
	{
		private Dictionary<byte, object>[] parameters;

		/// <summary>
		/// このパケットのパケットコード
		/// </summary>
		public override byte Code {
			get { return (byte)ResponseCode.ServerMapping; }
		}
		/// <summary>
		/// サーバーモードIDとカテゴリの対応一覧
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters {
			get { return this.parameters; }
			set { this.parameters = value; }
		}



		/// <summary>
		/// コンストラクター。
		/// </summary>
		public ServerMappingRes()
		{
		}


		/// <summary>
		/// コンストラクター。
		/// </summary>
		/// <param name="parameters">パケットを送受信するために必要なディクショナリ。</param>
		public ServerMappingRes(Dictionary<byte, object> parameters) : base(parameters)
		{
		}


		/// <summary>
		/// サーバーモードIDとカテゴリの対応一覧
		/// </summary>
		public void SetServerMappingParameters(ServerMappingParameter[] servers)
		{
			try
			{
				// A null servers array throws before Parameters is replaced, leaving the old
				// value. A failure at entry i leaves the new array in place with nulls from i
				// onward.
				this.Parameters = new Dictionary<byte, object>[servers.Length];
				for (int i = 0; i < servers.Length; i++)
				{
					this.Parameters[i] = servers[i].GetPacket();
				}
			}
			catch (Exception e)
			{
				this.SetErrorMessage(e.ToString());
			}
		}


		/// <summary>
		/// サーバーモードIDとカテゴリの対応一覧
		/// </summary>
		public ServerMappingParameter[] GetServerMappingParameters()
		{
			ServerMappingParameter[] parameters = null;

			try
			{
				// A null Parameters throws here and is caught, so the method returns null. A
				// failure at entry i returns the partly filled array.
				parameters = new ServerMappingParameter[this.Parameters.Length];
				for (int i = 0; i < this.Parameters.Length; i++)
				{
					parameters[i] = new ServerMappingParameter(this.Parameters[i]);
				}
			}
			catch (Exception e)
			{
				this.SetErrorMessage(e.ToString());
			}

			return parameters;
		}

	}
}
