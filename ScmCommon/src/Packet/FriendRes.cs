/*
 * Packs a friend response as a Command value plus an array of dictionary tables. The two typed
 * setters both go through one generic helper that turns each entry into a table. The two getters
 * rebuild typed entries from those tables. Nothing in the packet checks that the Get call a
 * receiver uses matches the Set call the sender used.
 */
namespace Scm.Common.Packet
{
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;
    using Scm.Common.PacketCode;

    /// <summary>
    /// Code 20 holds either friend requests or friend and blacklist entries; Command is the only
    /// way the receiver can tell them apart.
    /// </summary>
    public class FriendRes : PacketBase
    {
        public override byte Code
        {
            get { return (byte)ResponseCode.FriendReq; }
        }

        private int command;
        /// <summary>
        /// Command travels as an int under the Type parameter code, next to the Collection array.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public int Command
        {
            get { return command; }
            set { command = value; }
        }

        private Dictionary<byte, object>[] parameters;
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        /// <summary>
        /// Sets only Command; Parameters stays null until a Set method is called.
        /// </summary>
        public FriendRes(int command)
        {
            Command = command;
        }

        public FriendRes()
        {
        }

        public FriendRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 型付きのパラメータ情報から、通信用Dictionaryの配列へ設定する
        /// </summary>
        private void SetTypedParameters<T>(IList<T> list) where T : IParameterBase
        {
            // Each call replaces the whole array. Entries keep list order, so table i comes from
            // list[i]. A null list throws at list.Count.
            this.Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                this.Parameters[i] = list[i].GetPacket();
            }
        }

        /// <summary>
        /// フレンドリクエストの型付きのパラメータ情報を渡してください
        /// </summary>
        public void SetRequestListParameters(IList<AddFriendParameter> list)
        {
            this.SetTypedParameters(list);
        }

        /// <summary>
        /// フレンドリクエストの型付きのパラメータ情報を取得できます
        /// </summary>
        public AddFriendParameter[] GetRequestListParameters()
        {
            // A null Parameters, as left by FriendRes(int) with no Set call, reads back as an
            // empty array.
            if (this.Parameters == null) { return new AddFriendParameter[] { }; }
            AddFriendParameter[] results = new AddFriendParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                // The getter never looks at Command, so the caller must check it before choosing
                // this getter.
                results[i] = new AddFriendParameter(this.Parameters[i]);
            }
            return results;
        }

        /// <summary>
        /// フレンド、ブラックリストの型付きのパラメータ情報を渡してください
        /// </summary>
        public void SetFriendListParameters(IList<PlayerPacketParameter> list)
        {
            this.SetTypedParameters(list);
        }

        /// <summary>
        /// フレンド、ブラックリストの型付きのパラメータ情報を取得できます
        /// </summary>
        public PlayerPacketParameter[] GetFriendListParameters()
        {
            if (this.Parameters == null) { return new PlayerPacketParameter[] { }; }
            PlayerPacketParameter[] results = new PlayerPacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                // This follows the same walk as the request getter but decodes each table as a
                // PlayerPacketParameter. Three tables give three entries, in order.
                results[i] = new PlayerPacketParameter(this.Parameters[i]);
            }
            return results;
        }
    }
}
