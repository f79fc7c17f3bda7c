/*
 * Groups WeChat reply strings: WXPay codes for the return or result status, and WXTrade codes for
 * the trade state.
 */
namespace DrasaRia.Pay.WXBLL
{
    /// <summary>
    /// 微信回馈码
    /// </summary>
    public struct WXCode
    {
        public static readonly string WXPay0000 = "SUCCESS";
        public static readonly string WXPay0001 = "FAIL";

        /// <summary>
        /// WXTrade0000 and WXPay0000 share the text SUCCESS, as do WXTrade0007 and WXPay0001 with
        /// FAIL, so a raw string alone does not show which group it came from.
        /// </summary>
        public static readonly string WXTrade0000 = "SUCCESS";
        public static readonly string WXTrade0001 = "REFUND";
        public static readonly string WXTrade0002 = "NOTPAY";
        public static readonly string WXTrade0003 = "CLOSED";
        public static readonly string WXTrade0004 = "REVOKED";
        public static readonly string WXTrade0005 = "USERPAYING";
        public static readonly string WXTrade0006 = "PAYERROR";
        public static readonly string WXTrade0007 = "FAIL";
    }
}
