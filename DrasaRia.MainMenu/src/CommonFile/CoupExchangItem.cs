using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 兑换券及其对应的销售商品(券卡片 UCCoupon 与 FrmCouponPay 使用).
    /// </summary>
    public class CoupExchangItem
    {
        public CouponMaster coupon { get; set; }

        public List<SalesDetailMaster> lstSales { get; set; }
    }
}
