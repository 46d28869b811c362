/*
 * Holds the mail counts for one mailbox type and converts them to and from a byte-keyed payload;
 * GetPacket writes the four values under the Code_ keys and the internal constructor reads them
 * back with direct casts.
 */
using System;
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Packet
{
	/// <summary>メールボックス情報のパケットのペイロードデータ内容を定義したクラス</summary>
	public class MailBoxParameter
	{
		private const byte Code_MailBoxType	= (byte)0;	//!< メールボックスの種別
		private const byte Code_Total		= (byte)1;	//!< メールの総数
		private const byte Code_Unread		= (byte)2;	//!< 未読の総数
		private const byte Code_Locked		= (byte)3;	//!< ロック中の総数

		#region Property

		/// <summary>メールボックスの種別取得</summary>
		public MailBoxType MailBoxType { get; private set; }

		/// <summary>メールの総数</summary>
		public int Total { get; private set; }

		/// <summary>未読の総数</summary>
		public int Unread { get; private set; }
		
		/// <summary>ロック中の総数</summary>
		public int Locked { get; private set; }

		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="mailBoxType">メールボックスの種別</param>
		/// <param name="total">メールの総数</param>
		/// <param name="unread">未読の総数</param>
		/// <param name="locked">ロック中の総数</param>
		public MailBoxParameter(MailBoxType mailBoxType, int total, int unread, int locked)
		{

			this.MailBoxType	= mailBoxType;
			this.Total			= total;
			this.Unread			= unread;
			this.Locked			= locked;
		}
		#endregion

		#region Internal method

		/// <summary>
		/// メールボックス情報のパケットのペイロードデータ作成
		/// </summary>
		/// <returns>メールボックス情報のパケットのペイロードデータのIDictionary</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			Dictionary<byte, object> parameters = new Dictionary<byte, object>();
			// The enum is stored boxed as MailBoxType itself, not as a number, and the dictionary
			// constructor unboxes it back with a matching cast.
			parameters[MailBoxParameter.Code_MailBoxType]	= this.MailBoxType;
			parameters[MailBoxParameter.Code_Total]			= this.Total;
			parameters[MailBoxParameter.Code_Unread]		= this.Unread;
			parameters[MailBoxParameter.Code_Locked]		= this.Locked;
			return parameters;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="parameters">メールボックス情報を示すパラメータ</param>
		internal MailBoxParameter(Dictionary<byte, object> parameters)
		{
			// All four reads share one try: the first missing key or mismatched type ends reading,
			// so a failure on Code_Unread leaves Unread and Locked at 0 while MailBoxType and
			// Total are already set, with no error reported.
			try
			{
				this.MailBoxType	= (MailBoxType)parameters[MailBoxParameter.Code_MailBoxType];
				this.Total			= (int)parameters[MailBoxParameter.Code_Total];
				this.Unread			= (int)parameters[MailBoxParameter.Code_Unread];
				this.Locked			= (int)parameters[MailBoxParameter.Code_Locked];
			}
			catch (Exception)
			{
				// Ignore..
			}
		}
		#endregion
	}
}
