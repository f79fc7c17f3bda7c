/*
 * Holds the payment service's result and error codes as string constants, plus a goods-detail
 * record whose fields, quantity and unit price included, are all strings.
 */
namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// Each value is its field name without the LTF prefix. The fields are static readonly rather
    /// than const, so assemblies that reference them read the values at runtime instead of copying
    /// them in at compile time.
    /// </summary>
    public class LTFCode
    {
        /// <summary>
        /// 乐天付错误码
        /// </summary>
        public static readonly string LTFSUCCESS = "SUCCESS"; 
        public static readonly string LTFFAILED = "FAILED";
        public static readonly string LTFPAYMENT_AUTH_CODE_INVALID = "PAYMENT_AUTH_CODE_INVALID";
        public static readonly string LTFUSER_PAYING = "USER_PAYING";
        public static readonly string LTFTRADE_NOT_ENOUGH = "TRADE_NOT_ENOUGH";
        public static readonly string LTFTRADE_REPEAT_ORDER_ERROR = "TRADE_REPEAT_ORDER_ERROR";
        public static readonly string LTFAPPID_ERROR = "APPID_ERROR";
        public static readonly string LTFPAY_CONFIG_ERROR = "PAY_CONFIG_ERROR";
        public static readonly string LTFSYSTEM_ERROR = "SYSTEM_ERROR";
        public static readonly string LTFNOTPAY = "NOTPAY";
        public static readonly string LTFREFUNDING = "REFUNDING";
    }
    /// <summary>
    /// 乐天付商品详情
    /// </summary>
    public class LTFgoodsDetailMaster
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string goodsId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goodsName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 单件价格
        /// </summary>
        public string price { get; set; }
    }
}
