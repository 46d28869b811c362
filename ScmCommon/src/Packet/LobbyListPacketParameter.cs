using System;
using System.Collections.Generic;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 各ルームの情報のパラメータの送受信に使用します。
    /// </summary>
    public class LobbyListPacketParameter
    {
        /// <summary>
        /// Keys 0 to 2 identify the fields on the wire, so the builder and the reader must agree on
        /// them.
        /// </summary>
        private const byte Code_LobbyId = 0;
        private const byte Code_Num = 1;
        private const byte Code_Capacity = 2;

        /// <summary>
        /// ロビーID
        /// </summary>
        public int LobbyId { get; private set; }
        /// <summary>
        /// ロビーのプレイヤー数
        /// </summary>
        public int Num { get; private set; }
        /// <summary>
        /// ロビー人数上限
        /// </summary>
        public int Capacity { get; private set; }

        /// <summary>
        /// 各ルームの情報のパラメータ
        /// </summary>
        /// <param name="lobbyId">ロビーID</param>
        /// <param name="num">ロビーのプレイヤー数</param>
        /// <param name="max">ロビー人数上限</param>
        public LobbyListPacketParameter(int lobbyId, int num, int max)
        {
            this.LobbyId = lobbyId;
            this.Num = num;
            this.Capacity = max;
        }

        /// <summary>
        /// GetPacket and the dictionary constructor are public here, as in
        /// PlayerCharacterPacketParameter.
        /// </summary>
        public Dictionary<byte, object> GetPacket()
        {
            //送る内容をセットします
            Dictionary<byte, object> dict = new Dictionary<byte, object>();
            dict[Code_LobbyId] = LobbyId;
            dict[Code_Num] = Num;
            dict[Code_Capacity] = Capacity;
            return dict;
        }

        /// <summary>
        /// Rebuilds the lobby entry. A missing key or a non-int value is swallowed by the catch,
        /// leaving that field and any later ones at 0.
        /// </summary>
        public LobbyListPacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                LobbyId = (int)parameters[Code_LobbyId];
                Num = (int)parameters[Code_Num];
                Capacity = (int)parameters[Code_Capacity];
            }
            catch (Exception e)
            {

            }
        }

    }
}
