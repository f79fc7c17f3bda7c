/*
 * Holds data shapes for the payment service's responses, and the status strings that values in
 * those responses are compared against. Each response has two levels. The outer object carries a
 * result_code and error fields. Its biz_response has its own result_code, error fields and a data
 * object whose fields depend on the call: trade identifiers and order status, OpenID lookup, QR
 * code creation, or face-payment credentials. The classes hold no logic or shared state. SQBCode
 * groups the constant strings by pay, cancel, refund and order creation.
 */
using System.Web;

namespace DrasaRia.Pay.SQBBLL
{
    /// <summary>
    /// Outer level of a trade response. Its result_code and error fields are separate from those
    /// inside biz_response, so a reader must check both levels to know the outcome.
    /// </summary>
    public class ReturnSQBMaster
    {
        public string result_code { get; set; }
        public string error_code { set; get; }
        public string error_message { get; set; }
        /// <summary>
        /// Inner level. Its data holds the identifiers and status of the trade.
        /// </summary>
        public return_biz_response biz_response { get; set; }
    }
    public class return_biz_response
    {
        public string result_code { get; set; }
        public string error_code { set; get; }
        public string error_message { get; set; }
        public returnData data { get; set; }
    }
    /// <summary>
    /// Trade result. sn and trade_no are two distinct identifiers for the same trade, so keep both
    /// when they are stored or passed on.
    /// </summary>
    public class returnData
    {
        public string sn { get; set; }
        public string trade_no { get; set; }
        /// <summary>
        /// Kept as a plain string. It is meant to be compared with SQBCode values such as SQBPAID,
        /// SQBCREATED or SQBPAY_CANCELED, so a value outside that set passes through unchecked.
        /// </summary>
        public string order_status { get; set; }
   
    }

    /// <summary>
    /// OpenID lookup response. Unlike the other envelopes, neither level has error_code or
    /// error_message, so a failure can be seen only through result_code.
    /// </summary>
    public class ReturnSQBOpenIdMaster
    {
        public string result_code { get; set; }
      
        public openId_biz_response biz_response { get; set; }
    }
    public class openId_biz_response
    {
        public string result_code { get; set; }
        public returnopenIdData data { get; set; }
    }
    /// <summary>
    /// Two user identifiers, openid and sub_openid, are returned side by side. Either one may be
    /// the one a caller needs.
    /// </summary>
    public class returnopenIdData
    {
        public string openid { set; get; }
        public string sub_openid { get; set; }
    }


    /// <summary>
    /// Same two-level layout as ReturnSQBMaster. The difference is that its data describes a QR
    /// code instead of an order status.
    /// </summary>
    public class ReturnSQBScanMaster
    {
        public string result_code { get; set; }
        public string error_code { set; get; }
        public string error_message { get; set; }
        public return_Scanbiz_response biz_response { get; set; }
    }
    public class return_Scanbiz_response
    {
        public string result_code { get; set; }
        public string error_code { set; get; }
        public string error_message { get; set; }
        public returnScanData data { get; set; }
    }
    public class returnScanData
    {
        public string sn { get; set; }
        public string trade_no { get; set; }
        /// <summary>
        /// The same code is available two ways: the raw content in qr_code, or a ready image at
        /// qr_code_image_url. A caller may render the first itself or simply show the second.
        /// </summary>
        public string qr_code { get; set; }
        public string qr_code_image_url { get; set; }

    }

    /// <summary>
    /// Face-payment response. Its data carries application and merchant identifiers along with
    /// authinfo.
    /// </summary>
    public class ReturnSQBWXFaceMaster
    {
        public string result_code { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }
        public return_biz_WXFaceresponse biz_response { get; set; }
    }
    public class return_biz_WXFaceresponse
    {
        public string result_code { get; set; }
        public string error_code { set; get; }
        public string error_message { get; set; }
        public returnSQBWXFaceData data { get; set; }
    }
    /// <summary>
    /// The appid and mch_id fields each come paired with a sub_ variant, so both levels of
    /// application and merchant are returned together.
    /// </summary>
    public class returnSQBWXFaceData
    {
        public string appid { get; set; }
        public string sub_appid { get; set; }
        public string mch_id { get; set; }
        public string sub_mch_id { get; set; }
        public string authinfo { set; get; }
    }

    /// <summary>
    /// Status strings are declared as static readonly rather than const. Because of that, other
    /// assemblies read the value at run time instead of copying it in at build time. SQBCode200,
    /// SQBCode400 and SQBCode500 are marked custom in their own comments, while the remaining
    /// strings match result_code or order_status text. Comparisons against these strings are exact
    /// and case-sensitive unless the caller chooses otherwise.
    /// </summary>
    public class SQBCode
    {
        /// <summary>
     /// 返回 自定义200
     /// </summary>
        public static readonly string SQBCode200 = "200";
        /// <summary>
        /// 返回 自定义400
        /// </summary>
        public static readonly string SQBCode400 = "400";
        /// <summary>
        /// 返回 自定义500
        /// </summary>
        public static readonly string SQBCode500 = "500";

        #region 支付
        /// <summary>
        /// 支付成功
        /// </summary>
        public static readonly string SQBPAY_SUCCESS = "PAY_SUCCESS";
        /// <summary>
        /// 支付失败
        /// </summary>
        public static readonly string SQBPAY_FAIL = "PAY_FAIL";
        /// <summary>
        /// 支付进行中
        /// </summary>
        public static readonly string SQBPAY_IN_PROGRESS = "PAY_IN_PROGRESS";
        /// <summary>
        /// 支付失败，需要进行撤销查询是否退款
        /// </summary>
        public static readonly string SQBPAY_FAIL_ERROR = "PAY_FAIL_ERROR";
        /// <summary>
        /// 支付失败，需要进行撤销重试
        /// </summary>
        public static readonly string SQBPAY_FAIL_IN_PROGRESS = "PAY_FAIL_IN_PROGRESS";
        #endregion

        #region 撤销
        /// <summary>
        /// 撤销成功
        /// </summary>
        public static readonly string SQBCANCEL_SUCCESS = "CANCEL_SUCCESS";

        /// <summary>
       /// 撤销失败，需要进行支付查询确认是否成功
        /// </summary>
        public static readonly string SQBCANCEL_ERROR = "CANCEL_ERROR";
        /// <summary>
        /// 撤销失败，查询支付成功，需要进行退款操作
        /// </summary>
        public static readonly string SQBCANCEL_ABORT_ERROR = "CANCEL_ABORT_ERROR";
        /// <summary>
        /// 撤销失败，查询支付失败，需要进行撤销操作
        /// </summary>
        public static readonly string SQBCANCEL_ABORT_SUCCESS = "CANCEL_ABORT_SUCCESS";
        /// <summary>
        /// 撤销失败，查询支付失败，需要进行查询
        /// </summary>
        public static readonly string SQBCANCEL_ABORT_IN_PROGRESS = "CANCEL_ABORT_IN_PROGRESS";
        #endregion

        #region 退款
        /// <summary>
        /// 退款成功
        /// </summary>
        public static readonly string SQBREFUND_SUCCESS = "REFUND_SUCCESS";
        /// <summary>
        /// 订单发生全额退款成功
        /// </summary>
        public static readonly string SQBREFUNDED = "REFUNDED";
        /// <summary>
        /// 订单发生部分退款成功，仅订单为PAID状态下才会出现
        /// </summary>
        public static readonly string SQBPARTIAL_REFUNDED = "PARTIAL_REFUNDED";
        /// <summary>
        /// 退款失败，需退款查询
        /// </summary>
        public static readonly string SQBREFUND_ERROR = "REFUND_ERROR";
        /// <summary>
        /// 退款失败，订单状态为订单未支付或退款金额大于订单退款中金额、订单退款累计金额或退款金额大于总支付金额
        /// </summary>
        public static readonly string SQBREFUND_FAIL = "REFUND_FAIL";
        /// <summary>
        /// 退款失败，退款进行中,需进行退款查询
        /// </summary>
        public static readonly string SQBREFUND_IN_PROGRESS = "REFUND_IN_PROGRESS";
        #endregion

        #region 创建订单
        /// <summary>
        /// 创建订单成功
        /// </summary>
        public static readonly string SQBPRECREATE_SUCCESS = "PRECREATE_SUCCESS";
        /// <summary>
        /// 创建订单失败
        /// </summary>
        public static readonly string SQBPRECREATE_FAIL = "PRECREATE_FAIL";
        /// <summary>
        /// 创建订单失败，需要进行查询
        /// </summary>
        public static readonly string SQBPRECREATE_FAIL_ERROR = "PRECREATE_FAIL_ERROR";
        /// <summary>
        /// 创建订单失败，订单支付中，进行查询操作
        /// </summary>
        public static readonly string SQBPRECREATE_FAIL_IN_PROGRESS = "PRECREATE_FAIL_IN_PROGRESS";
        #endregion
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string SQBSUCCESS = "SUCCESS";
        /// <summary>
        /// 失败
        /// </summary>
        public static readonly string SQBFAIL = "FAIL";
        /// <summary>
        /// 订单已创建，只有通过创建订单并且还没支付成功的订单才会有此状态
        /// </summary>
        public static readonly string SQBCREATED = "CREATED";
        /// <summary>
        /// 订单已支付，有该状态时，说明已支付成功
        /// </summary>
        public static readonly string SQBPAID = "PAID";
        /// <summary>
        /// 订单取消支付
        /// </summary>
        public static readonly string SQBPAY_CANCELED = "PAY_CANCELED";
    }
}
