/*
 * Data classes for the gateway's JSON replies, which SBPayBLL fills through Common.JsonFile, plus
 * the goods entry SBPay serializes with Json.NET. Property names are the lowercase JSON keys
 * themselves. SBCode holds the code strings that replies are compared against.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Web;
using DrasaRia.TData;
using Newtonsoft.Json;
namespace DrasaRia.Pay.SBBLL
{
    #region 扫呗Model类
    public class ReturnOpenIdMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string appid { get; set; }
        public string openid { get; set; }
        public string sub_openid { get; set; }
    }

    /// <summary>
    /// Shared by SBPay, SBquery, SBrefund, SBrefundQuery, SBFacePay and SBUploadingReceipt; a given
    /// reply may fill only some of these fields.
    /// </summary>
    public class ReturnPayMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string trade_state { get; set; }
        public string out_trade_no { get; set; }
    }

    /// <summary>
    /// Returned by SBScanPay. It has no result_code, and on failure SBScanPay returns it with every
    /// field null.
    /// </summary>
    public class ReturnSBScanPayMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string qr_url { get; set; }
        public string out_trade_no { get; set; }
    }

    /// <summary>
    /// sub_mchid_info is kept as a plain string, not as a sub_mchid_infoData.
    /// </summary>
    public class ReturnSBWXFaceMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string authinfo { get; set; }
        public string sub_mchid_info { get; set; }
    }
    public class sub_mchid_infoData
    {
        public string sub_appid { get; set; }
        public string sub_mchid { get; set; }
        public string sub_serv_no { get; set; }
        public string sub_serv_appid { get; set; }
    }
    /// <summary>
    /// 扫呗返回码
    /// </summary>
    public class SBCode
    {
        /// <summary>
        /// Two-digit codes; SBUploadingReceipt treats only "01" in both return_code and result_code
        /// as success.
        /// </summary>
        public static readonly string SBCode01 = "01"; //返回状态处理成功 
        public static readonly string SBCode02 = "02"; //返回状态为失败的情况
        public static readonly string SBCode03 = "03"; //返回状态为熔断的状态
        public static readonly string SBCode99 = "99"; //返回报错的异常情况
        /// <summary>
        /// Text codes, separate from the two-digit ones above. NOTPAY and NOPAY are different
        /// strings, so a comparison must use the exact one.
        /// </summary>
        public static readonly string SBCodeSUCCESS = "SUCCESS"; //交易成功
        public static readonly string SBCodeREFUND = "REFUND"; //交易成功有退款
        public static readonly string SBCodeNOTPAY = "NOTPAY"; //交易未付款
        public static readonly string SBCodeCLOSED = "CLOSED"; //交易已经关闭
        public static readonly string SBCodeUSERPAYING = "USERPAYING"; //支付中
        public static readonly string SBCodeREVOKED = "REVOKED"; //交易已经撤销
        public static readonly string SBCodeNOPAY = "NOPAY"; //订单未支付
        public static readonly string SBCodePAYERROR = "PAYERROR"; //支付失败
    }
    /// <summary>
    /// Built in SBPay, where price holds the unit price scaled by 100 as an integer string and
    /// quantity is the item's own value. Json.NET uses these property names as the goods_detail
    /// keys, so renaming one changes the key sent.
    /// </summary>
    public class SBgoods_detailMaster
    {
        public string goods_id { get; set; }
        public string goods_name { get; set; }
        public string quantity { get; set; }
        public string price { get; set; }
    } 
    #endregion
}
