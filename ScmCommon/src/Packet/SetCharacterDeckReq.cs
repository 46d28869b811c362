using System;
using System.Collections.Generic;

using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    /// キャラクターデッキ設定要求
    /// </summary>
    public class SetCharacterDeckReq : PacketBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.SetCharacterDeck; } }

        /// <summary>
        /// デッキの番号
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int32 DeckId { get; set; }

        /// <summary>
        /// キャラ名
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public String Name { get; set; }

        /// <summary>
        /// プレイヤーキャラクターのキー
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Int64[] PlayerCharacterUuids { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetCharacterDeckReq() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public SetCharacterDeckReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
