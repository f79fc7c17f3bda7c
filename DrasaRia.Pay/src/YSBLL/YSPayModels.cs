/*
 * Plain data classes that receive the gateway's JSON replies, plus shared status constants. Each
 * reply has a wrapper class with one property named after the JSON root key, such as
 * ysepay_online_trade_query_response, holding an inner class with the code, message and
 * operation-specific fields. All fields are strings, so callers compare them against the constants
 * in YSCode.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.SysManage.DAL;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.YSBLL
{
    #region 易生获取openid 返回结果
    /// <summary>
    /// The property name must stay identical to the reply's root key; a name-based JSON mapping
    /// leaves the inner object null when they differ.
    /// </summary>
    public class returnOpenIDMaster
    {
        public OpenIdData ysepay_online_wxpayQueryOpenId_response { get; set; }
    }
    public class OpenIdData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string openid { get; set; }
        public string subOpenId { get; set; }
    }
    #endregion
    #region 易生查询 返回结果
    public class returnQueryMaster
    {
        public queryData ysepay_online_trade_query_response { get; set; }
    }
    public class queryData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string out_trade_no { get; set; }
        public string trade_status { get; set; }
        public string channel_send_sn { get; set; }
    }
    #endregion
    #region 易生退款 返回结果
    public class returnRefundMaster
    {
        public returnYsRefund ysepay_online_trade_refund_response { get; set; }
    }
    public class returnYsRefund
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string sub_code { get; set; }
        public string sub_msg { get; set; }
    }
    #endregion
    #region 易生收款 返回结果
    public class returnYSpayMaster
    {
        public YsPayMater ysepay_online_barcodepay_response { get; set; }
    }
    public class YsPayMater
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string out_trade_no { get; set; }
        public string trade_status { get; set; }
        public string sub_msg { get; set; }
        public string channel_send_sn { get; set; }
    }
    #endregion
    #region 易生退款查询
    public class returnYSRefundQueryMaster
    {
        public YSRefundQueryData ysepay_online_trade_refund_query_response { get; set; }
    }
    public class YSRefundQueryData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string refund_state { get; set; }
    }
    #endregion

    #region 易生获取WX微信Face动态码
    public class returnYSWXpayfaceMaster
    {
        public YSWXpayfaceData ysepay_trade_channel_getwxpayface_response { get; set; }
    }
    /// <summary>
    /// Unlike the other inner classes, this reply uses respCode and respMsg instead of code and
    /// msg, so success checks for it must read these fields.
    /// </summary>
    public class YSWXpayfaceData
    {
        public string respCode { get; set; }
        public string respMsg { get; set; }
        public string channelRecvSn { get; set; }
    }
    #endregion
    /// <summary>
    /// Return codes and trade or refund states kept as constants so comparisons use one spelling.
    /// </summary>
    public class YSCode
    {
        public static readonly string YSCode10000 = "10000";
        public static readonly string YSCode00 = "00";
        ///易生支付订单码
        public static readonly string YStradeSUCCESS = "TRADE_SUCCESS";//交易成功
        public static readonly string YStradePROCESS = "TRADE_PROCESS";//交易处理中，如扫码枪支付
        public static readonly string YStradeUSERPAYING = "TRADE_USERPAYING"; //交易处理中，固定码支付
        public static readonly string YStradeWAIT_BUYER_PAY = "WAIT_BUYER_PAY";//交易处理中，固定码支付
        public static readonly string YStradeABNORMALITY = "TRADE_ABNORMALITY";//交易异常，需调用下单接口重新支付  
        /// <summary>
        /// Lowercase, unlike the uppercase trade states above; it is meant for
        /// YSRefundQueryData.refund_state, and ordinary string comparison is case-sensitive.
        /// </summary>
        public static readonly string YSrefundState = "success"; //退款请求成功，退款金额转出成功
    }
}
