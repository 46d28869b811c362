/*
 * Describes one mail message, with an optional attachment and timestamps, and converts it to and
 * from a byte-keyed payload. The full constructor sets every field; the short one builds a mail
 * with no attachment. GetPacket flattens each DateTime to a long with ToBinary and encodes an
 * absent nullable date as 0L, and the internal constructor reverses both steps with FromBinary,
 * turning 0L back into null.
 */
using System;
using System.Collections.Generic;

namespace Scm.Common.Packet
{
	/// <summary>メール情報のパケットのペイロードデータ内容を定義したクラス</summary>
	public class MailParameter
	{
		/// <summary>
		/// Wire keys shared by GetPacket and the dictionary constructor; both sides must agree on
		/// each value, and each of the twelve keys is both written and read.
		/// </summary>
		private const byte Code_Index			= (byte)0;	//!< Index
		private const byte Code_MailIconId		= (byte)1;	//!< メールアイコンマスタID
		private const byte Code_Name			= (byte)2;	//!< 件名
		private const byte Code_Body			= (byte)3;	//!< 本文
		private const byte Code_ItemMasterId	= (byte)4;	//!< アイテムマスタID
		private const byte Code_Stack			= (byte)5;	//!< 所持数
		private const byte Code_ReadFlag		= (byte)6;	//!< 既読フラグ
		private const byte Code_Received		= (byte)7;	//!< メール受信時間
		private const byte Code_Deadline		= (byte)8;	//!< 削除までの期限
		private const byte Code_ItemReceived	= (byte)9;	//!< 添付品受取時間
		private const byte Code_DeleteFlag		= (byte)10;
		private const byte Code_LockFlag		= (byte)11;	//!< ロックフラグ

		#region Property

		/// <summary>Index取得</summary>
		public int Index { get; private set; }

		/// <summary>メールアイコンマスタID</summary>
		public int MailIconId { get; private set; }

		/// <summary>件名</summary>
		public string Name { get; private set; }

		/// <summary>本文</summary>
		public string Body { get; private set; }

		/// <summary>アイテムマスタID</summary>
		public int ItemMasterId { get; private set; }

		/// <summary>所持数</summary>
		public int Stack { get; private set; }

		/// <summary>既読フラグ</summary>
		public bool ReadFlag { get; private set; }

		/// <summary>ロックフラグ</summary>
		public bool LockFlag { get; private set; }

		/// <summary>デリートフラグ</summary>
		public bool DeleteFlag { get; private set; }

		/// <summary>メール受信時間</summary>
		public DateTime Received { get; private set; }

		/// <summary>削除までの期限</summary>
		public DateTime? Deadline { get; private set; }

		/// <summary>添付品受取時間</summary>
		public DateTime? ItemReceived { get; private set; }
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="index">Index</param>
		/// <param name="mailIconId">メールアイコンマスタID</param>
		/// <param name="name">件名</param>
		/// <param name="body">本文</param>
		/// <param name="itemMasterId">アイテムマスタID</param>
		/// <param name="stack">所持数</param>
		/// <param name="readFlag">既読フラグ</param>
		/// <param name="lockFlag">ロックフラグ</param>
		/// <param name="deleteFlag">デリートフラグ</param>
		/// <param name="received">メール受信時間</param>
		/// <param name="deadline">削除までの期限</param>
		/// <param name="itemReceived">添付品受取時間</param>
		public MailParameter(
			int index, int mailIconId, string name, string body, int itemMasterId, int stack, bool readFlag, bool lockFlag, bool deleteFlag,
			DateTime received, DateTime? deadline, DateTime? itemReceived)
		{
			this.Index			= index;
			this.MailIconId		= mailIconId;
			this.Name			= name;
			this.Body			= body;
			this.ItemMasterId	= itemMasterId;
			this.Stack			= stack;
			this.ReadFlag		= readFlag;
			this.LockFlag		= lockFlag;
			this.DeleteFlag		= deleteFlag;
			this.Received		= received;
			this.Deadline		= deadline;
			this.ItemReceived	= itemReceived;
		}

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="index">Index</param>
		/// <param name="mailIconId">メールアイコンマスタID</param>
		/// <param name="name">件名</param>
		/// <param name="body">本文</param>
		/// <param name="readFlag">既読フラグ</param>
		/// <param name="lockFlag">ロックフラグ</param>
		/// <param name="deleteFlag">デリートフラグ</param>
		/// <param name="received">メール受信時間</param>
		public MailParameter(
			int index, int mailIconId, string name, string body, bool readFlag, bool lockFlag, bool deleteFlag, DateTime received)
		{
			this.Index			= index;
			this.MailIconId		= mailIconId;
			this.Name			= name;
			this.Body			= body;
			// With no attachment, ItemMasterId and Stack are 0 and both optional dates are null,
			// so GetPacket later sends 0L for Code_Deadline and Code_ItemReceived.
			this.ItemMasterId	= 0;
			this.Stack			= 0;
			this.LockFlag		= lockFlag;
 			this.ReadFlag		= readFlag;
			this.DeleteFlag		= deleteFlag;
			this.Received		= received;
			this.Deadline		= null;
			this.ItemReceived	= null;
		}
		#endregion

		#region Internal method

		/// <summary>
		/// メール情報のパケットのペイロードデータ作成
		/// </summary>
		/// <returns>メール情報のパケットのペイロードデータのIDictionary</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// Builds a new dictionary on each call; only int, string, bool and long values go in,
			// with each DateTime converted by ToBinary, which keeps its Kind (Utc, Local or
			// Unspecified).
			Dictionary<byte, object> parameters = new Dictionary<byte, object>();
			parameters[MailParameter.Code_Index]			= this.Index;
			parameters[MailParameter.Code_MailIconId]		= this.MailIconId;
			parameters[MailParameter.Code_Name]				= this.Name;
			parameters[MailParameter.Code_Body]				= this.Body;
			parameters[MailParameter.Code_ItemMasterId]		= this.ItemMasterId;
			parameters[MailParameter.Code_Stack]			= this.Stack;
			parameters[MailParameter.Code_ReadFlag]			= this.ReadFlag;
			parameters[MailParameter.Code_LockFlag]			= this.LockFlag;
			parameters[MailParameter.Code_DeleteFlag]		= this.DeleteFlag;
			parameters[MailParameter.Code_Received]			= this.Received.ToBinary();
			// 0L marks a missing date. A present date whose ToBinary result is also 0, such as
			// DateTime.MinValue with Kind Unspecified, is sent the same way and reads back as
			// null.
			parameters[MailParameter.Code_Deadline]			= (this.Deadline.HasValue ? this.Deadline.Value.ToBinary() : 0L);
			parameters[MailParameter.Code_ItemReceived]		= (this.ItemReceived.HasValue ? this.ItemReceived.Value.ToBinary() : 0L);
			return parameters;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="parameters">メール情報を示すパラメータ</param>
		internal MailParameter(Dictionary<byte, object> parameters)
		{
			// One try covers every read: the first missing key or wrong boxed type ends reading
			// with no error reported, leaving later fields at default; for example, a payload
			// without Code_Deadline keeps Received but leaves Deadline and ItemReceived null.
			try
			{
				// Direct casts unbox, so each value must arrive with exactly the type GetPacket
				// wrote: int, string, bool, or long for the dates.
				this.Index			= (int)parameters[MailParameter.Code_Index];
				this.MailIconId		= (int)parameters[MailParameter.Code_MailIconId];
				this.Name			= (string)parameters[MailParameter.Code_Name];
				this.Body			= (string)parameters[MailParameter.Code_Body];
				this.ItemMasterId	= (int)parameters[MailParameter.Code_ItemMasterId];
				this.Stack			= (int)parameters[MailParameter.Code_Stack];
				this.ReadFlag		= (bool)parameters[MailParameter.Code_ReadFlag];
				this.LockFlag		= (bool)parameters[MailParameter.Code_LockFlag];
				this.DeleteFlag		= (bool)parameters[MailParameter.Code_DeleteFlag];
				// FromBinary restores both the ticks and the Kind that ToBinary encoded on the
				// sending side.
				this.Received		= DateTime.FromBinary((long)parameters[MailParameter.Code_Received]);
				long deadline		= (long)parameters[MailParameter.Code_Deadline];
				// Only 0L maps to null; any other long is decoded into a date.
				if (deadline != 0L) { this.Deadline = DateTime.FromBinary(deadline); } else { this.Deadline = null; }
				long itemReceived	= (long)parameters[MailParameter.Code_ItemReceived];
				if (itemReceived != 0L) { this.ItemReceived = DateTime.FromBinary(itemReceived); } else { this.ItemReceived = null; }
			}
			catch (Exception)
			{
				// Ignore..
			}
		}
		#endregion
	}
}
