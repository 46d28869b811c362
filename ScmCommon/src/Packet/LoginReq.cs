/*
 * Builds the login request packet, whose Code reports RequestCode.Login. It carries the same
 * platform, market, language, auth type, token and optional distribution code parameters as
 * AuthReq. It adds a version name and a cookie under CloudServerCookie, and neither of those may
 * be omitted. As in AuthReq, the attributes sit on raw byte properties, and enum-typed properties
 * only cast over them. The parameterless constructor serves outgoing requests, while the
 * dictionary constructor passes received parameters to PacketBase.
 */
using System.Collections.Generic;

using Garnorex.Photon.Packet;
using Scm.Common.GameParameter;
using Scm.Common.PacketCode;

namespace Scm.Common.Packet
{
    /// <summary>
    /// ログイン要求
    /// </summary>
    public class LoginReq : PacketBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.Login; } }

        #region パラメタ定義
        /// <summary>
        /// プラットフォーム種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Platform, IsOptional = false)]
        public byte _platformType { get; set; }
        /// <summary>
        /// This property has no parameter attribute. Reads and writes go straight through
        /// _platformType, which holds the value that is actually sent.
        /// </summary>
        public PlatformType PlatformType
        {
            get
            {
                // No validation happens here. A byte outside the defined PlatformType members
                // comes back as an unnamed value.
                return (PlatformType)(this._platformType);
            }
            set
            {
                // Only the low byte is stored, so the enum's values need to fit in 0 to 255.
                this._platformType = (byte)(value);
            }
        }

        /// <summary>
        /// マーケット種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Market, IsOptional = false)]
        public byte _marketType { get; set; }
        /// <summary>
        /// This is an enum view over _marketType. Both properties read and write the same single
        /// stored value.
        /// </summary>
        public MarketType MarketType
        {
            get
            {
                // An undefined byte yields an unnamed MarketType instead of throwing.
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
        /// This is an enum view over _language, which is the property bound to
        /// ParameterCode.Language.
        /// </summary>
        public Language Language
        {
            get
            {
                return (Language)(this._language);
            }
            set
            {
                // Values beyond a byte's range wrap here, which changes the language that is sent.
                this._language = (byte)(value);
            }
        }

        /// <summary>
        /// 認証方法
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Auth, IsOptional = false)]
        public byte AuthType { get; set; }

        /// <summary>
        /// 配信コード
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DistributionCode, IsOptional = true)]
        public byte DistributionCode { get; set; }

        /// <summary>
        /// トークン
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Token, IsOptional = false)]
        public string Token { get; set; }

        /// <summary>
        /// バージョン名
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.VersionName, IsOptional = false)]
        public string VersionName { get; set; }

        /// <summary>
        /// CloudのCookie
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.CloudServerCookie, IsOptional = false)]
        public string Cookie { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginReq() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public LoginReq(Dictionary<byte, object> parameters) : base(parameters) { }

    }
}
