using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 销售支付的银行卡支付明细
    /// </summary>
    [Serializable]
    public class SalesBankPay
    {
        /// <summary>
        /// 付款方式ID
        /// </summary>
        public int paymentId { get; set; }
    }
}
