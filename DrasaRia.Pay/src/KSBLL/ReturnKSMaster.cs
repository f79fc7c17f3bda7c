using System.Collections.Generic;

namespace DrasaRia.Pay.KSBLL
{
    /// <summary>
    /// 快手返回参数
    /// </summary>
    public class ReturnKSMaster<T>
    {
        /// <summary>
        /// 返回的消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务数据(返回业务的数据)
        /// </summary>
        public T data { get; set; }
    }
    /// <summary>
    /// 核销验证返回参数
    /// </summary>
    public class KSPrepareData
    {
        /// <summary>
        /// 核销token
        /// </summary>
        public string verify_token { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public int error_code { get; set; }
        /// <summary>
        /// 例如：验证成功，券码可用
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 抖音订单号
        /// </summary>
        public string order_id { get; set; }
        /// <summary>
        /// 证书列表
        /// </summary>
        public List<KSCertificates> certificates { get; set; }

    }

    public class KSCertificates
    {
        /// <summary>
        /// 抖音证书过期时间
        /// </summary>
        public string expire_time { get; set; }
        /// <summary>
        /// 加密后的券码
        /// </summary>
        public string encrypted_code { get; set; }
        /// <summary>
        /// 抖音sku信息
        /// </summary>
        public KSSku sku { get; set; }
        /// <summary>
        /// 商品价格(单位分)
        /// </summary>
        public KSAmt amount { get; set; }
    }


    public class KSSku
    {
        public int market_price {get;set;}
        public string sku_id { get; set; }
        public string sold_start_time { get; set; }
        /// <summary>
        /// 抖音第三方门店ID
        /// </summary>
        public string third_sku_id { get; set; }
        /// <summary>
        /// 证书标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 团购类型(0单人券,1多人券)
        /// </summary>
        public int groupon_type { get; set; }
    }

    public class KSAmt
    {
        /// <summary>
        /// (使用优惠券支付价格)
        /// </summary>
        public int coupon_pay_amount { get; set; }
        /// <summary>
        /// 总优惠价
        /// </summary>
        public int merchant_ticket_amount { get; set; }
        /// <summary>
        /// 门市价(原价)
        /// </summary>
        public int original_amount { get; set; }
        /// <summary>
        /// 实收价(优惠后的价格)
        /// </summary>
        public int pay_amount { get; set; }
        /// <summary>
        /// (数值为0）优惠券优惠价格
        /// </summary>
        public int payment_discount_amount { get; set; }
    }

    public class ReturnKSVerifyMaster
    {
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务参数
        /// </summary>
        public KSVerifData data { get; set; }
    }

    public class KSVerifData
    {
        public List<KSVerifyList> verify_results { get; set; }
    }

    public class KSVerifyList
    {
        public string result { get; set; }
        public string verify_id { get; set; }
        public string account_id { get; set; }
        public string certificate_id { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
        public string order_id { get; set; }
        public string origin_code { get; set; }
    }
}
