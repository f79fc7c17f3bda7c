using DrasaRia.Common;
using Newtonsoft.Json;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.Pay.ZFBBLL
{
    /// <summary>
    /// 退款返回订单详情
    /// </summary>
    public class ReturnRefundMaster
    {
        /// <summary>
        /// The property names match the JSON keys exactly, so deserialization maps them without
        /// attributes.
        /// </summary>
        public Alipay_trade_refund_response alipay_trade_refund_response { get; set; }
    }

    public class Alipay_trade_refund_response
    {
        /// <summary>
        /// 业务返回参数
        /// 业务返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回参数
        /// 业务返回码描述
        /// </summary>
        public string msg { get; set; }
    }

    public class ReturnRefundQueryMaster
    {
        public alipay_trade_fastpay_refund_query_response alipay_trade_fastpay_refund_query_response { get; set; }
    }
    public class alipay_trade_fastpay_refund_query_response
    {
        /// <summary>
        /// 业务返回参数
        /// 业务返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回参数
        /// 业务返回码描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 支付宝交易号 
        /// 必填
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        /// 订单支付时传入的商户订单号,不能和 trade_no同时为空。 
        /// 必填
        /// </summary>
        public string out_request_no { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string refund_amount { get; set; }
    }

    /// <summary>
    /// Payment results are read from the alipay_trade_pay_response key.
    /// </summary>
    public class Returntrade_pay_response
    {
        /// <summary>
        /// 支付返回结果
        /// </summary>
        public trade_pay_response alipay_trade_pay_response { get; set; }
    }
    public class trade_pay_response
    {
        /// <summary>
        /// 业务返回参数
        /// 业务返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回参数
        /// 业务返回码描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 业务返回参数
        /// 详细业务错误码
        /// </summary>
        public string sub_code { get; set; }
        /// <summary>
        /// 业务返回参数
        /// 详细业务错误码描述
        /// </summary>
        public string sub_msg { get; set; }
        /// <summary>
        /// 支付宝交易号
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        ///SUCCESS-支付成功
        /// </summary>
        public string trade_status { get; set; }
        /// <summary>
        /// 商户网站唯一订单号
        /// </summary>
        public string out_trade_no { get; set; }
    }

    /// <summary>
    /// Query results reuse the payment response shape, read from the alipay_trade_query_response
    /// key.
    /// </summary>
    public class Returntrade_query_respones
    {
        /// <summary>
        /// 查询返回结果
        /// </summary>
        public trade_pay_response alipay_trade_query_response { get; set; }
    }

    /// <summary>
    /// 支付宝当面付扫码结果
    /// </summary>
    public class ReturnZFBScanPayMaster
    {
        public ZFB_ScanPay_response alipay_trade_precreate_response { get; set; }
    }
    /// <summary>
    /// code holds the top-level result. sub_code and sub_msg carry the detailed reason when code is
    /// not a success.
    /// </summary>
    public class ZFB_ScanPay_response
    {
        /// <summary>
        /// 接口调用返回码,基本的返回码，所有接口都会返回该错误码
        /// 标识	说明
        /// 40001	缺少必选参数
        /// 40004	业务处理失败
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回码描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 详细业务错误码
        /// </summary>
        public string sub_code { get; set; }
        /// <summary>
        /// 详细业务错误码描述
        /// </summary>
        public string sub_msg { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 报文返回请求二维码url
        /// </summary>
        public string qr_code { get; set; }
    }

    /// <summary>
    /// The constant names are numbered in order and do not reflect their values. Compare response
    /// codes against the values, which are the "code" strings returned by the service.
    /// </summary>
    public class ZFBCode
    {
        /// <summary>
        /// 支付宝订单
        /// </summary>
        public static readonly string ZFBPay0000 = "10000";
        /// <summary>
        /// 营销权益建议先查询支付接口，若返回支付成功则走营销权益成功逻辑；否则走权益失败。若查询超时状态为未知，建议先冲正，若返回无需冲正，则调查询接口确认营销权益和支付状态进行后续处理，若返回需要重试，则重试查询接口确认营销权益和支付状态。
        /// </summary>
        public static readonly string ZFBPay0001 = "10003";
        /// <summary>
        /// 营销权益建议先查询支付接口，这笔订单最终成功还是失败取决于支付状态，如部分权益扣失败，但支付宝账户余额支付成功，则最终订单状态建议以支付宝账户余额支付结果为准，建议根据订单码查询接口查订单支付状态，或依赖异步通知。
        /// </summary>
        public static readonly string ZFBPay0002 = "20000";
        /// <summary>
        /// 应该手工冲正，重新发起支付请求（重新发起支付时必须更换外部订单号）
        /// </summary>
        public static readonly string ZFBPay0003 = "20001";
        /// <summary>
        /// 缺少必选参数
        /// </summary>
        public static readonly string ZFBPay0004 = "40001";
        /// <summary>
        /// 参数非法
        /// </summary>
        public static readonly string ZFBPay0005 = "40002";
        /// <summary>
        /// 应调用查询服务查询当前的订单状态，并根据订单的状态决定下一步的操作
        /// </summary>
        public static readonly string ZFBPay0006 = "40004";
        /// <summary>
        /// 训练场环境限制，如测试金额非0.01，禁止非第一笔交易退款，查询训练场环境的预置数据
        /// </summary>
        public static readonly string ZFBPay0007 = "40006";

        /// <summary>
        /// 创建
        /// </summary>
        public static readonly string ZFBStatus0000 = "INIT";
        /// <summary>
        /// 等待用户支付
        /// </summary>
        public static readonly string ZFBStatus0001 = "WAIT_PAY";
        /// <summary>
        /// 等待买家付款
        /// </summary>
        public static readonly string ZFBStatusWAIT_BUYER_PAY = "WAIT_BUYER_PAY";
        /// <summary>
        /// 支付成功
        /// </summary>
        public static readonly string ZFBStatus0004 = "TRADE_SUCCESS";
    }

    /// <summary>
    /// Amounts and identifiers are kept as strings and serialized without reformatting.
    /// </summary>
    public class ZFBOrderMaster
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 卖家支付宝ID
        /// </summary>
        public string seller_id { get; set; }
        /// <summary>
        /// 订单金额
        /// 原样字段
        /// </summary>
        public string total_amount { get; set; }
        /// <summary>
        /// 商品名
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 商户操作员ID
        /// </summary>
        public string operator_id { get; set; }
        /// <summary>
        /// 商户门店编号
        /// </summary>
        public string store_id { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        public string timeout_express { get; set; }
        /// <summary>
        /// 付款场景
        /// </summary>
        public string scene { get; set; }
        /// <summary>
        /// 付款方条码
        /// </summary>
        public string auth_code { get; set; }
        /// <summary>
        /// 商户机具终端编号
        /// </summary>
        public string terminal_id { get; set; }
        /// <summary>
        /// 扩展参数
        /// </summary>
        public extend_params extend_params { get; set; }
    }

    /// <summary>
    /// Serialized as a nested object under the extend_params key.
    /// </summary>
    public class extend_params
    {
        /// <summary>
        /// 系统商编号
        /// </summary>
        public string sys_service_provider_id { get; set; }
    }

    public class ZFBOrderQueryMaster
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string out_trade_no { get; set; }
    }
}
