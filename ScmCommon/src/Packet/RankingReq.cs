/*
 * Requests one ranking, chosen by an int ranking ID under the literal code 168 and a period type
 * under the RankPeriodType code. The period type is kept as a raw byte for the wire and exposed as
 * a RankingPeriodType enum that casts on each access.
 */
using Garnorex.Photon.Packet;
using Scm.Common.PacketCode;



namespace Scm.Common.Packet
{
    /// <summary>
    ///ランキング要求
    ///ランキング情報を要求する。
    ///</summary>
    public class RankingReq : PacketBase
    {
        /// <summary>
        /// シリアライズ用のコードを返す
        /// </summary>
        public override byte Code
        {
            get
            {
                // Cast to byte because Code is byte.
                return (byte)RequestCode.Ranking;
            }
        }





        /// <summary>
        ///ランキングID
        ///ランキングId
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)168, IsOptional = false)]
        public int RankingId { get; set; }

        /// <summary>
        ///ランキング期間種別
        ///ランキング期間種別
        ///</summary>
        [Garnorex.Photon.Packet.PacketParameterAttribute(Code = (byte)ParameterCode.RankPeriodType, IsOptional = false)]
        public byte _rankingPeriodType { get; set; }

        /// <summary>
        /// _rankingPeriodTypeのEnum型をPriperty
        /// ランキング期間種別を設定する。
        /// </summary>
        public Scm.Common.GameParameter.RankingPeriodType RankingPeriodType
        {
            // A byte with no matching RankingPeriodType member is returned cast as is, without a
            // check.
            get { return (Scm.Common.GameParameter.RankingPeriodType)_rankingPeriodType;}
            // The enum property stores nothing itself; it only overwrites _rankingPeriodType.
            set { _rankingPeriodType = (byte)value; }
        }






        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RankingReq()
            : base()
        {
        }

        /// <summary>
        /// パケットからの復元用パラメータをもつコンストラクタ
        /// </summary>
        /// <param name="parameters">パケット</param>
        public RankingReq(System.Collections.Generic.Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
