using System.Runtime.Serialization;

namespace DrasaRia.Pay.RSABLL
{
    #region 基础参数

    /// <summary>
    /// Envelope for the RSAPayBLL calls. reqData is the typed business object. sign stays unset
    /// until RsaHelper has built the string to sign from the other members. Changing or adding
    /// members changes what gets signed, because that string is built from this object.
    /// </summary>
    [DataContract]
    public class RequestOrderMaster<T>
    {
        /// <summary>
        /// 机构号
        /// </summary>
        [DataMember]
        public string orgId { get; set; }
        /// <summary>
        /// 请求流水
        /// </summary>
        [DataMember]
        public string reqId { get; set; }
        /// <summary>
        /// 业务参数
        /// </summary>
        [DataMember]
        public T reqData { get; set; }
        /// <summary>
        /// 报文时间
        /// </summary>
        [DataMember]
        public string timestamp { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember]
        public string version { get; set; }

        /// <summary>
        /// 签名类型
        /// </summary>
        [DataMember]
        public string signType { get; set; }
        /// <summary>
        /// 签名值 
        /// </summary>
        [DataMember]
        public string sign { get; set; }
    }

    /// <summary>
    /// Reply envelope shared by every RSAPayBLL call. code is compared with RSACode.SXF0000,
    /// ignoring case, to decide success, and msg is also set locally when RSAreverseScan catches an
    /// exception. Callers get this object even for failed calls, so code must be checked before
    /// respData is read.
    /// </summary>
    [DataContract]
    public class ResponseDataMaster<T>
    {
        /// <summary>
        /// 响应码
        /// </summary>
        [DataMember]
        public string code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        [DataMember]
        public string msg { get; set; }
        /// <summary>
        /// May be null when the reply has no body data. RSAactiveScan reads payUrl from it only
        /// after code matched, and a null here still throws inside its try.
        /// </summary>
        [DataMember]
        public T respData { get; set; }
    }
    #endregion

    #region 交易返回响应参数
    /// <summary>
    /// 交易返回响应参数
    /// </summary>
    [DataContract]
    public class ReturnOrderMaster
    {
        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string sxfCode { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [DataMember]
        public string payStatus { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string payAmt { get; set; }
        /// <summary>
        /// 用户通过预下单二维码扫描进行支付时返回的通道跳转链接
        /// </summary>
        [DataMember]
        public string payUrl { get; set; }
    }
    #endregion

    #region 反扫交易参数
    /// <summary>
    /// 反扫交易参数
    /// </summary>
    [DataContract]
    public class DealOrderMaster
    {
        /// <summary>
        /// 终端号
        /// </summary>
        [DataMember]
        public string mno { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        [DataMember]
        public string amt { get; set; }
        /// <summary>
        /// 扫码支付授权码
        /// </summary>
        [DataMember]
        public string authCode { get; set; }
        /// <summary>
        ///商户订单号
        /// </summary>
        [DataMember]
        public string ordNo { get; set; }
        /// <summary>
        /// 支付二维码超时时间（2分钟到6小时）
        /// </summary>
        [DataMember]
        public string timeExpire { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        [DataMember]
        public string payType { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        [DataMember]
        public string subject { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        [DataMember]
        public string notifyUrl { get; set; }
    }
    #endregion

    #region 订单查询、退款查询参数 

    /// <summary>
    /// 订单查询、退款查询参数
    /// </summary>
    [DataContract]
    public class QueryOrderMaster
    {
        /// <summary>
        /// 终端号
        /// </summary>
        [DataMember]
        public string mno { get; set; }
        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string uuid { get; set; }
        /// <summary>
        /// 通道机构代码
        /// </summary>
        [DataMember]
        public string channelCode { get; set; }
        /// <summary>
        /// 通道终端号
        /// </summary>
        [DataMember]
        public string channelMid { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        [DataMember]
        public string ordNo { get; set; }
    }


    /// <summary>
    /// 订单查询返回响应参数
    /// </summary>
    [DataContract]
    public class ReturnQueryOrderMaster
    {
        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string sxfCode { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [DataMember]
        public string payStatus { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string payAmt { get; set; }
        /// <summary>
        /// 支付完成时间
        /// </summary>
        [DataMember]
        public string paySuccessTime { get; set; }
    }
    #endregion

    #region 退货参数
    /// <summary>
    /// 退货参数
    /// </summary>
    [DataContract]
    public class RefundMaster
    {
        /// <summary>
        /// 终端号
        /// </summary>
        [DataMember]
        public string mno { get; set; }

        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string origUuid { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        [DataMember]
        public string ordNo { get; set; }

        /// <summary>
        /// 原交易流水号
        /// </summary>
        [DataMember]
        public string origOrderNo { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        [DataMember]
        public string amt { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        [DataMember]
        public string notifyUrl { get; set; }
    }
    #endregion

    #region 退货返回响应参数

    /// <summary>
    /// 退货返回响应参数
    /// </summary>
    [DataContract]
    public class ReturnRefundMaster
    {
        /// <summary>
        /// 随行付退款交易号
        /// </summary>
        [DataMember]
        public string sxfRefundCode { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        [DataMember]
        public string refundStatus { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [DataMember]
        public string refundAmt { get; set; }
    }
    #endregion
}
