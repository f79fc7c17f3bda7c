using DrasaRia.CustManage.Entity;

namespace DrasaRia
{
    /// <summary>
    /// 辅屏传输数据
    /// </summary>
    public class ScreenTransferData
    {
        /// <summary>
        /// 页数索引
        /// </summary>
        public int nCurrentIndex { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        public string strSalesQty { get; set; } = "0.000";

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal SalesAmt { get; set; }

        /// <summary>
        /// 折扣优惠
        /// </summary>
        public decimal DiscountAmt { get; set; }

        /// <summary>
        /// 去零
        /// </summary>
        public decimal RoundAmt { get; set; }

        /// <summary>
        /// 会员信息(显示)
        /// </summary>
        public CustMaster CustInfo { get; set; }

        /// <summary>
        /// 是否切换到收款界面
        /// </summary>
        public Common.ShopOrPay nShopOrPay { get; set; }
    }
}
