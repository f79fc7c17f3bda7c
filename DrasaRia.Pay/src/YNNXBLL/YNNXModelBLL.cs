/*
 * Defines the plain data shapes for the YNNX payment interface. A generic envelope nests any
 * payload under request. A shared header carries the service, serial, time, merchant, terminal and
 * access-provider fields, and the pay, query, refund and refund-query requests inherit it. A
 * response wrapper nests the result under response.
 */
namespace DrasaRia.Pay.YNNXBLL
{
    /// <summary>
    /// Generic envelope: wrapping a RequestPayMaster as T gives an object whose only member is
    /// request, holding that payload, so every request body shares one outer key.
    /// </summary>
    public class Request<T>
    {
        public T request { get; set; }
    }
    //请求头信息
    public class RequestCommonMaster
    {
        public string service { get; set; }//接口类型
        public string seqNo { get; set; }//流水号
        public string txnTime { get; set; }//交易时间
        public string merId { get; set; }//商户号
        public string temId { get; set; }//终端号
        public string accessProviderCode { get; set; }//接入机构编号
    }

    //被扫支付请求参数
    public class RequestPayMaster: RequestCommonMaster
    {
        public string tradeNo { get; set; }//交易流水号
        public string businessType { get; set; }//业务类型
        public string totalAmt { get; set; }//总金额
        public string totalNum { get; set; }//总数量
        public string orderDesc { get; set; }//订单描述
        public string onlineFlag { get; set; }//是否联机标志
        public string eventFlag { get; set; }//事件标识
        public string ccy { get; set; }//交易币种
        public string authCode { get; set; }//条码授权码
        public string notifyUrl { get; set; }//回调接口
    }
    //支付返回
    public class ReturnPayMaster
    {
        /// <summary>
        /// Nests the result object under a single response member, which mirrors the request member
        /// of Request&lt;T&gt;.
        /// </summary>
        public returnYNNXPay response { get; set; }
    }
    public class returnYNNXPay
    {
        public string msg { get; set; }//返回信息
        public string code { get; set; }//返回码
        public string subCode { get; set; }//子返回码
        public string subMsg { get; set; }//子返回信息
        public string state { get; set; }//交易状态
        public string orderId { get; set; }//订单号
    }
    //支付返回码
    public class YNNXCode {
        /// <summary>
        /// These are static readonly rather than const, so code in other assemblies reads the
        /// strings at run time instead of having them copied in at compile time.
        /// </summary>
        public static readonly string YNNXCode000000 = "000000";
        public static readonly string YNNXstate0 = "0";
        public static readonly string YNNXstate1 = "1";
    }

    //查询请求参数
    public class RequestQueryMaster: RequestCommonMaster
    {
        public string tranCode { get; set; }//请求交易流水号
        public string tradeNo { get; set; }//查询流水号
    }
    //退款请求
    public class RequestRefundMaster : RequestCommonMaster
    {
        public string tradeNo { get; set; }//交易流水号
        public string orderId { get; set; }//原交易订单号
        public string totalAmt { get; set; }//退款金额
        public string ccy { get; set; }//交易币种
        public string notifyUrl { get; set; }//回调接口
    }
    //退款查询
    public class RequestRefundQueryMaster: RequestCommonMaster
    {
        public string tradeNo { get; set; }//交易流水号
        public string tranCode { get; set; }//原请求交易流水号
    }
}
