/*
 * Returns player search results. Each PlayerPacketParameter is turned into a dictionary and stored
 * in order under the Collection parameter, and GetParameters rebuilds the results the same way.
 */
namespace Scm.Common.Packet
{
	using System.Collections.Generic;
	using Scm.Common.PacketCode;

	// プレイヤーIDでプレイヤー検索
	public class SearchPlayerRes : Garnorex.Photon.Packet.PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SearchPlayer; }
		}

		private Dictionary<byte, object>[] parameters;
		[Garnorex.Photon.Packet.PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public SearchPlayerRes()
		{
		}

		public SearchPlayerRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
		public void SetParameters(IList<PlayerPacketParameter> list)
		{
			// Replaces any earlier array with one entry per list item, in list order; a null list
			// throws on Count.
			this.Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				this.Parameters[i] = list[i].GetPacket();
			}
		}

		public PlayerPacketParameter[] GetParameters()
		{
			// Callers get an empty array, never null, when no results were set or received.
			if (this.Parameters == null) { return new PlayerPacketParameter[] { }; }
			PlayerPacketParameter[] results = new PlayerPacketParameter[this.Parameters.Length];
			for (int i = 0; i < this.Parameters.Length; i++)
			{
				results[i] = new PlayerPacketParameter(this.Parameters[i]);
			}
			return results;
		}
	}
}
