/*
 * Builds the authentication request packet, whose Code reports RequestCode.Auth. Each wire value
 * is a property tagged with PacketParameter, which pairs it with a ParameterCode key and says
 * whether it may be left out. DistributionCode is the only optional parameter. Platform, market
 * and language travel as raw bytes, and enum-typed properties cast to and from those bytes. The
 * empty constructor is for building a request to send. The dictionary constructor hands received
 * parameters to the PacketBase constructor.
 */
using System.Collections.Generic;

using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    /// 認証要求
    /// </summary>
    public class AuthReq : PacketBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.Auth; } }

        #region パラメタ定義
        /// <summary>
        /// プラットフォーム種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Platform, IsOptional = false)]
        public byte _platformType { get; set; }
        /// <summary>
        /// Only the byte property _platformType carries the parameter attribute, so this enum view
        /// adds no entry of its own to the packet.
        /// </summary>
        public PlatformType PlatformType
        {
            get
            {
                // The cast does no range check. A byte with no matching PlatformType member gives
                // an unnamed enum value rather than an exception.
                return (PlatformType)(this._platformType);
            }
            set
            {
                // The conversion keeps only the low byte, so a member must lie in 0 to 255 to
                // survive the round trip.
                this._platformType = (byte)(value);
            }
        }

        /// <summary>
        /// マーケット種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Market, IsOptional = false)]
        public byte _marketType { get; set; }
        /// <summary>
        /// This is a typed view over _marketType, which alone holds the Market parameter.
        /// </summary>
        public MarketType MarketType
        {
            get
            {
                // An unknown byte passes through as an unnamed MarketType value.
                return (MarketType)(this._marketType);
            }
            set
            {
                this._marketType = (byte)(value);
            }
        }
        /// <summary>
        /// 言語
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Language, IsOptional = false)]
        public byte _language { get; set; }
        /// <summary>
        /// This is a typed view over _language, which alone holds the Language parameter.
        /// </summary>
        public Language Language
        {
            get
            {
                return (Language)(this._language);
            }
            set
            {
                // A value above 255 wraps here instead of failing.
                this._language = (byte)(value);
            }
        }

        /// <summary>
        /// 認証方法
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Auth, IsOptional = false)]
        public byte AuthType { get; set; }

        /// <summary>
        /// トークン
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Token, IsOptional = false)]
        public string Token { get; set; }

        /// <summary>
        /// 配信コード
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DistributionCode, IsOptional = true)]
        public byte DistributionCode { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthReq() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public AuthReq(Dictionary<byte, object> parameters) : base(parameters) { }

    }
}
