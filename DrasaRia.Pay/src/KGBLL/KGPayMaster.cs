using System.Collections.Generic;

namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// Body of the pay request. Property names are serialized as the JSON field names, so renaming
    /// one changes the request. Every field except goodsDetail and signature goes into the signed
    /// string, in name order.
    /// </summary>
    public class KGPayMaster
    {
        /// <summary>
        /// 商户id/机构id 
        /// </summary>
        public string merchantID { get; set; }
        /// <summary>
        /// 终端ID
        /// </summary>
        public string terminalID { get; set; }
        /// <summary>
        /// 商品标识
        /// </summary>
        public string upc { get; set; }
        /// <summary>
        /// 交易日期-13位ISO字符串
        /// </summary>
        public string transactionDate { get; set; }
        /// <summary>
        /// 微信支付：提交订单号(recode + 14位流水) 1 - 32微信号（收款门店唯一）您的订单号，必须唯一，否则会导致支付失败
        /// 支付宝：前面补0(4位) + 订单号(recode) + 14位流水 32 - 46支付宝号（收款门店唯一）
        /// </summary>
        public string merchantTransactionID { get; set; }
        /// <summary>
        /// 支付二维码和付款码
        /// </summary>
        public string primaryAccountNumber { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public string transactionAmount { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string transactionType { get; set; }
        /// <summary>
        /// 交易商品列表 可空
        /// </summary>
        public List<goodsDetailMaster> goodsDetail { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string signature { get; set; }
    }
}
