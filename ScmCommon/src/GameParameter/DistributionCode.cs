/*
 * Names each distribution channel by a byte code and converts between a code and the lowercase
 * string used for it. GetCode and GetByName are two hand-written switch tables that mirror each
 * other. Adding a channel means adding a constant, a case in each method and the same literal in
 * both. For every named code except Garnorex2 and GooglePlay2, GetByName(GetCode(c)) returns c.
 * The two trial codes share their official code's string and come back as Garnorex and GooglePlay.
 * Values run from 0 to 25 and then jump to 50 for YiJie.
 */
namespace Scm.Common.GameParameter
{

    /// <summary>
    /// ディストリビューションコードを定義するクラス。
    /// </summary>
    public class DistributionCode
    {

        /// <summary>
        /// 無し
        /// </summary>
        public const byte None = 0;

        /// <summary>
        /// 自社全般(正式)
        /// </summary>
        public const byte Garnorex = 1;

        /// <summary>
        /// GooglePlay(正式)
        /// </summary>
        public const byte GooglePlay = 2;

        /// <summary>
        /// 自社全般(トライアル)
        /// </summary>
        public const byte Garnorex2 = 3;

        /// <summary>
        /// GooglePlay(トライアル)
        /// </summary>
        public const byte GooglePlay2 = 4;

        /// <summary>
        /// Amazon
        /// </summary>
        public const byte Amazon = 5;

        /// <summary>
        /// LG U+
        /// </summary>
        public const byte LGUPlus = 6;

        /// <summary>
        /// SK Planet(ストア版)
        /// </summary>
        public const byte TStore = 7;

        /// <summary>
        /// KTOne(ストア版)
        /// </summary>
        public const byte KT = 8;

        /// <summary>
        /// 当乐网
        /// </summary>
        public const byte DownJoy = 9;

        /// <summary>
        /// Tencent
        /// </summary>
        public const byte Tencent = 10;

        /// <summary>
        /// UC
        /// </summary>
        public const byte UC = 11;

        /// <summary>
        /// 百度(ストア版)
        /// </summary>
        public const byte Baidu = 12;

        /// <summary>
        /// 360(ストア版)
        /// </summary>
        public const byte Ch360 = 13;

        /// <summary>
        /// 小米(ストア版)
        /// </summary>
        public const byte Xiaomi = 14;

        /// <summary>
        /// Apple(ストア版)
        /// </summary>
        public const byte Apple = 15;
        
        /// <summary>
        /// 豌豆荚
        /// </summary>
        public const byte Wandoujia = 16;

        /// <summary>
        /// 拇指玩
        /// </summary>
        public const byte Muzhiwan = 17;

        /// <summary>
        /// 应用汇
        /// </summary>
        public const byte YYH = 18;

        /// <summary>
        /// 游久
        /// </summary>
        public const byte SY37 = 19;

        /// <summary>
        /// 4399
        /// </summary>
        public const byte M4399 = 20;

        /// <summary>
        /// 小悠電子
        /// </summary>
        public const byte Norvelin = 21;

        /// <summary>
        /// vivo
        /// </summary>
        public const byte Vivo = 22;

        /// <summary>
        /// OPPO
        /// </summary>
        public const byte Oppo = 23;

        /// <summary>
        /// 華為
        /// </summary>
        public const byte Huawei = 24;      
        /// <summary>
        /// 魅族
        /// </summary>
        public const byte Meizu = 25;
        /// <summary>
        /// 逸界AppStore
        /// </summary>
        public const byte YiJie = 50;

        /// <summary>
        /// コードからコードの名前を取得する。
        /// </summary>
        /// <param name="code">コード</param>
        /// <returns>コードの名称</returns>
        public static string GetCode(byte code)
        {
            // Each case returns a fixed literal, which for most channels is the constant's name in
            // lower case: LGUPlus gives lguplus, Ch360 gives ch360 and M4399 gives m4399.
            switch (code)
            {
                // Cases are grouped by value so that one return serves several codes; listing the
                // same constant twice in this switch would not compile.
                case Garnorex:
                case Garnorex2:
                    // Garnorex and Garnorex2 both map here; GetByName returns only Garnorex for this
                    // name.
                    return "garnorex";
                // GooglePlay2 shares the official string, so the trial/official distinction is
                // lost once a code is turned into a name.
                case GooglePlay:
                case GooglePlay2:
                    return "googleplay";
                case Amazon:
                    return "amazon";
                case LGUPlus:
                    return "lguplus";
                case TStore:
                    return "tstore";
                case KT:
                    return "kt";
                // Unlike the other channels, this string is not the lowercased constant name, so
                // building names from identifiers would break the mapping.
                case Norvelin:
                    return "norvelinpf";
                case Baidu:
                    return "baidu";
                case Ch360:
                    return "ch360";
                case DownJoy:
                    return "downjoy";
                case Tencent:
                    return "tencent";
                case UC:
                    return "uc";
                case Xiaomi:
                    return "xiaomi";
                case Apple:
                    return "apple";
                case Wandoujia:
                    return "wandoujia";
                case Muzhiwan:
                    return "muzhiwan";
                case YYH:
                    return "yyh";
                case SY37:
                    return "sy37";
                case M4399:
                    return "m4399";
                case Vivo:
                    return "vivo";

                case Oppo:
                    return "oppo";
                case Huawei:
                    return "huawei";
                case Meizu:
                    return "meizu";
                // YiJie is 50, not 26, so code values cannot be assumed contiguous when checking a
                // byte.
                case YiJie:
                    return "yijie";
                // Covers None and every byte without a constant, such as 26 to 49 and 51 to 255.
                default:
                    return "";
            }
        }

        /// <summary>
        /// コードネームからコードを取得する。
        /// </summary>
        /// <param name="codeName">コード名</param>
        /// <returns>コード</returns>
        public static byte GetByName(string codeName)
        {
            // Matching is exact and case sensitive, so GooglePlay spelled with capitals, or a name
            // with spaces, falls to default. A null string also reaches default, because no case
            // is null.
            switch (codeName)
            {
                // Always returns the official code, never Garnorex2.
                case "garnorex":
                    return Garnorex;
                // Only the official GooglePlay code comes back; no name leads to GooglePlay2.
                case "googleplay":
                    return GooglePlay;
                case "amazon":
                    return Amazon;
                case "lguplus":
                    return LGUPlus;
                case "tstore":
                    return TStore;
                case "kt":
                    return KT;
                // Must match the string returned by GetCode for Norvelin.
                case "norvelinpf":
                    return Norvelin;
                case "baidu":
                    return Baidu;
                case "ch360":
                    return Ch360;
                case "downjoy":
                    return DownJoy;
                case "tencent":
                    return Tencent;
                case "uc":
                    return UC;
                case "xiaomi":
                    return Xiaomi;
                case "apple":
                    return Apple;
                case "wandoujia":
                    return Wandoujia;
                case "muzhiwan":
                    return Muzhiwan;
                case "yyh":
                    return YYH;
                case "sy37":
                    return SY37;
                case "m4399":
                    return M4399;
                case "vivo":
                    return Vivo;
                case "oppo":
                    return Oppo;
                case "huawei":
                    return Huawei;
                case "meizu":
                    return Meizu;
                case "yijie":
                    return YiJie;
                // Callers can treat None as not found, because no recognised name produces 0.
                default:
                    return None;
            }
        }
    }
}
