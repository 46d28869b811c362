/*
 * Carries one matching request whose kind is chosen by a type byte, with two optional extras: a
 * battlefield ID and a score type. The type is stored as a raw byte for the wire and exposed
 * through an enum property that converts in both directions, so the two never disagree.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///マッチング要求
    ///全てのマッチング要求要(戦場限定マッチング要求／最高スコアマッチング要求／最新スコアマッチング要求)求に共通のパケット。
    ///種別を指定しスコアの高い人戦場限定マッチング(要求する)/最高スコアマッチング/最新スコアマッチングをを要求する。

    ///</summary>
    public class MatchingReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is a byte.
                return (byte)RequestCode.Matching;
            }
        }





        /// <summary>
        ///マッチングリクエスト種別
        ///マッチングリクエスト種別
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _matchingRequestType { get; set; }

        /// <summary>
        /// _matchingRequestTypeのEnum型をPriperty
        /// マッチングリクエスト種別を設定する。
        /// </summary>
        public Scm.Common.GameParameter.MatchingRequestType MatchingRequestType
        {
            // A byte with no defined MatchingRequestType member is still returned, cast as is,
            // without any check.
            get { return (Scm.Common.GameParameter.MatchingRequestType)_matchingRequestType;}
            // Only the byte is stored; the enum property has no field of its own, so setting it is
            // the same as setting _matchingRequestType.
            set { _matchingRequestType = (byte)value; }
        }

        /// <summary>
        ///戦場ID
        ///戦場限定マッチングのオプション。
        ///指定の場合は、指定の戦場でのスコアの高い人戦場限定マッチング(要求する)を行う
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public int BattleFieldId { get; set; }

        /// <summary>
        ///スコア種別
        ///最高スコアマッチング／最新スコアマッチングのオプション
        ///未指定の場合、攻略戦場のみを対象とする。
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)168, IsOptional = true)]
        public byte ScoreType { get; set; }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MatchingReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public MatchingReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
