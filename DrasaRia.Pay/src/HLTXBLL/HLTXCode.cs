/*
 * Holds the success return code and the two trade status strings as read-only statics that callers
 * compare as text.
 */
namespace DrasaRia.Pay.HLTXBLL
{
    /// <summary>
    /// 返回码与交易状态(S成功,R处理中)
    /// </summary>
    public class HLTXCode
    {
        public static readonly string HLTXCode0000 = "0000";
        public static readonly string tradeStatusS = "S";
        public static readonly string tradeStatusR = "R";
    }
}
