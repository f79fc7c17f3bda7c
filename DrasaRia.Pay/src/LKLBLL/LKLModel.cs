/*
 * Defines request and reply shapes for the payment calls in this namespace. The older envelope,
 * requestCommonMaster<T>, carries a pay, query, refund or refund-query body in reqData. There are
 * matching reply types, a flat record for one terminal transaction, and a newer snake_case family
 * built around requestCommonNewMaster<T>. Every value, amounts included, is a string, so callers
 * format numbers themselves. The classes hold no logic, and a default JSON serializer reads and
 * writes property names as they stand, so renaming a property changes its wire field.
 */
namespace DrasaRia.Pay.LKLBLL
{
    #region request结构
    /// <summary>
    /// The generic T lets one envelope wrap any of the four request bodies below. sign, timestamp
    /// and the other envelope fields are filled in by the caller; nothing here computes them.
    /// </summary>
    public class requestCommonMaster<T>
    {
        public string appid { get; set; }

        public string token { get; set; }

        public string timestamp { get; set; }

        public string rnd { get; set; }

        public string ver { get; set; }

        public string cmd { get; set; }

        public string sign { get; set; }

        public string channel { get; set; }

        public string productType { get; set; }

        public T reqData { get; set; }
    }


    /// <summary>
    /// amount is plain text; this type fixes no unit or format, so the caller must produce whatever
    /// the gateway expects.
    /// </summary>
    public class requestPayMaster
    {
      
        public string shopNo { get; set; }

        public string termId { get; set; }

        public string authCode { get; set; }

        public string amount { get; set; }

        public string orderId { get; set; }
    }

    /// <summary>
    /// Carries both tradeNo and orderId, so a query can name the order by either number.
    /// </summary>
    public class requestQueryMaster
    {

        public string shopNo { get; set; }

        public string termId { get; set; }

        public string tradeNo { get; set; }

        public string orderId { get; set; }
    }
    /// <summary>
    /// oriDate travels with tradeNo to point at the original trade. refundOrderId is the same field
    /// that requestRefundQueryMaster uses to look the refund up later.
    /// </summary>
    public class requestRefundMaster
    {
        public string shopNo { get; set; }

        public string termId { get; set; }

        public string oriDate { get; set; }

        public string amount { get; set; }

        public string tradeNo { get; set; }

        public string refundOrderId { get; set; }
    }
    public class requestRefundQueryMaster
    {
        public string shopNo { get; set; }

        public string termId { get; set; }

        public string refundTradeNo { get; set; }

        public string refundOrderId { get; set; }
    }
    #endregion

    #region returnresult结构
    /// <summary>
    /// Reply to the older requests: retCode and retMsg sit at the top level, and the trade data is
    /// nested in respData.
    /// </summary>
    public class returnPayMaster
    {
        public string retCode { get; set; }

        public string retMsg { get; set; }

        public respData respData { get; set; }
    }

    public class respData
    {
        public string needQuery { get; set; }

        public string tradeNo { get; set; }
    }
    #endregion

    #region 传统smartPos返回消息结构
    /// <summary>
    /// A single class covers payment, refund and query results. Every property defaults to null, so
    /// readers must expect null for any field the source did not send.
    /// </summary>
    public class OrderMaster
    {
        #region 属性

        /// <summary>
        /// 序列id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 交易类型:支付，退款，查询
        /// </summary>
        public string processCode { get; set; }

        /// <summary>
        /// 交易金额：单位为分，
        /// </summary>
        public string amount { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string transNo { get; set; }

        /// <summary>
        /// 原交易流水号
        /// </summary>
        public string oriTransNo { get; set; }

        /// <summary>
        /// 交易批次号
        /// </summary>
        public string batchNo { get; set; }

        /// <summary>
        /// 交易参考号
        /// </summary>
        public string refNo { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string orderNo { get; set; }


        /// <summary>
        /// 交易时间
        /// </summary>
        public string transTime { get; set; }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string transDate { get; set; }

        /// <summary>
        /// 终端编号
        /// </summary>
        public string terminalId { get; set; }

        /// <summary>
        /// 商户编号
        /// </summary>
        public string merchantId { get; set; }

        /// <summary>
        /// 渠道号
        /// </summary>
        public string channel { get; set; }

        /// <summary>
        /// 保留字段1
        /// </summary>
        public string reverse1 { get; set; }

        /// <summary>
        /// 保留字段2
        /// </summary>
        public string reverse2 { get; set; }

        /// <summary>
        /// 保留字段3
        /// </summary>
        public string reverse3 { get; set; }

        /// <summary>
        /// 保留字段4
        /// </summary>
        public string reverse4 { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string tranflag { get; set; }

        #endregion

        #region 扩展属性
        #region 扫码

        /// <summary>
        /// 平台订单号
        /// </summary>
        public string tradeOrderNo { get; set; }

        /// <summary>
        /// 二维码
        /// </summary>
        public string qrCode { get; set; }

        /// <summary>
        /// 条码图片
        /// </summary>
        public string codeImage { get; set; }

        /// <summary>
        /// 订单过期时间
        /// </summary>
        public string expires { get; set; }


        #endregion

        #region 退款
        /// <summary>
        /// 原订单号
        /// </summary>
        public string oriOrderId { get; set; }

        /// <summary>
        /// 收款方式流水号
        /// </summary>
        public string payNo { get; set; }

        /// <summary>
        /// 外部订单号
        /// </summary>
        public string weOrderNo { get; set; }

        /// <summary>
        /// 拉卡拉支付系统订单编号；
        /// </summary>
        public string lklOrderNo { get; set; }

        /// <summary>
        /// 实退支付金额
        /// </summary>
        public string retAmt { get; set; }

        /// <summary>
        /// Sits with retAmt in the refund group and, like every field here, is kept as raw text
        /// rather than a parsed date or time.
        /// </summary>
        public string retTime { get; set; }

        #endregion

        #endregion
    }
    #endregion

    #region 新平台消息结构
    /// <summary>
    /// New-platform pay body: out_trade_no and total_amount take the place of the older orderId and
    /// amount, and location_info nests the request IP.
    /// </summary>
    public class requestPayNewMaster
    {
        public string merchant_no { get; set; }

        public string term_no { get; set; }

        public string out_trade_no { get; set; }

        public string auth_code { get; set; }

        public string total_amount { get; set; }

        public location_infoMaster location_info { get; set; }
    }
    
    /// <summary>
    /// Looks up an order by out_trade_no alone, the value sent in requestPayNewMaster.
    /// </summary>
    public class requestNewQueryMaster
    {
        public string merchant_no { get; set; }

        public string term_no { get; set; }

        public string out_trade_no { get; set; }
    }
    /// <summary>
    /// Carries two order numbers: out_trade_no for this request and origin_out_trade_no for the
    /// order being refunded.
    /// </summary>
    public class requestRefundNewMaster
    {
        public string merchant_no { get; set; }

        public string term_no { get; set; }

        public string out_trade_no { get; set; }

        public string refund_amount { get; set; }

        public string origin_out_trade_no { get; set; }

        public location_infoMaster location_info { get; set; }
    }
    /// <summary>
    /// Shared by the new pay and refund bodies.
    /// </summary>
    public class location_infoMaster
    {
        public string request_ip { get; set; }
    }
    /// <summary>
    /// New-platform envelope: T is one of the new request bodies and is serialized under req_data.
    /// </summary>
    public class requestCommonNewMaster<T>
    {
        public string req_time { get; set; }
        public string version { get; set; }
        public string out_org_code { get; set; }
        public T req_data { get; set; }
    }

    /// <summary>
    /// code and msg are the top-level result; resp_data holds only the two trade numbers.
    /// </summary>
    public class returnPayNewMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public returnPayNewData resp_data { get; set; }

    }
    public class returnPayNewData
    {

        public string trade_no { get; set; }
        public string out_trade_no { get; set; }

    }

    /// <summary>
    /// Has the same outer shape as returnPayNewMaster, but resp_data adds trade_state and
    /// trade_state_desc, so pay and query replies need separate types.
    /// </summary>
    public class returnQueryNewMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public queryNewData resp_data { get; set; }
    }
    public class queryNewData
    {
        public string out_trade_no { get; set; }
        public string trade_no { get; set; }
        public string trade_state { get; set; }
        public string trade_state_desc { get; set; }

    }
    /// <summary>
    /// Envelope for openid lookups: it carries reqId and has no appid, token or sign field.
    /// </summary>
    public class requestCommonOpenidMaster<T>
    {
        public string timestamp { get; set; }
        public string ver { get; set; }
        public string rnd { get; set; }
        public string reqId { get; set; }
        public T reqData { get; set; }
    }
    /// <summary>
    /// The message property here is resMsg, not the retMsg used by returnPayMaster; each binds only
    /// to a field with exactly its own name.
    /// </summary>
    public class ReturnLKLPayOpenIdMaster
    {
        public string retCode { get; set; }
        public string resMsg { get; set; }
        public retOpenData respData { get; set; }
        
    }

    public class retOpenData
    {
        public string openId { get; set; }
        public string subOpenId { get; set; }
    }
    #endregion
}
