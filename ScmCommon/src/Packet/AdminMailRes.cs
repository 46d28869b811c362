/*
 * Two response packets that each carry a page of mail: a start value, a count and a collection of
 * mail entries, with each entry flattened to a byte-keyed dictionary. The two classes have the
 * same shape and differ only in the Code they report. The sender fills the collection with
 * SetMailParams and sets Start and Count itself. The receiver builds the packet from a parameter
 * dictionary and calls GetMailParams to rebuild MailParameter objects.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
	public class AdminMailRes : PacketBase
	{
		private Dictionary<byte, object>[] _params;

		public override byte Code => (byte)ResponseCode.AdminMail;

		/// <summary>
		/// Start is keyed by the literal code 111, while Count and the collection use ParameterCode
		/// members.
		/// </summary>
		[PacketParameter(Code = 111, IsOptional = false)]
		public int Start { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Count { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get
			{
				return _params;
			}
			set
			{
				_params = value;
			}
		}

		public AdminMailRes()
		{
		}

		public AdminMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetMailParams(IList<MailParameter> list)
		{
			// Replaces the whole collection with one dictionary per entry, in list order; Count is
			// not updated here, so the caller sets it.
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public MailParameter[] GetMailParams()
		{
			// A packet received without a collection yields an empty array rather than null.
			if (Parameters == null)
			{
				return new MailParameter[0];
			}
			MailParameter[] mails = new MailParameter[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				mails[i] = new MailParameter(Parameters[i]);
			}
			return mails;
		}
	}

	/// <summary>
	/// Same layout and conversions as AdminMailRes, reported under the PresentMail response code.
	/// </summary>
	public class PresentMailRes : PacketBase
	{
		private Dictionary<byte, object>[] _params;

		public override byte Code => (byte)ResponseCode.PresentMail;

		[PacketParameter(Code = 111, IsOptional = false)]
		public int Start { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
		public int Count { get; set; }

		[PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get
			{
				return _params;
			}
			set
			{
				_params = value;
			}
		}

		public PresentMailRes()
		{
		}

		public PresentMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetMailParams(IList<MailParameter> list)
		{
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public MailParameter[] GetMailParams()
		{
			if (Parameters == null)
			{
				return new MailParameter[0];
			}
			MailParameter[] mails = new MailParameter[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				mails[i] = new MailParameter(Parameters[i]);
			}
			return mails;
		}
	}
}
