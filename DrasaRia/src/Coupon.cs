using System.Collections.Generic;

namespace DrasaRia
{
    /// <summary>
    /// 优惠券
    /// </summary>
    public class Coupon
    {
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string Ctime { get; set; }

        /// <summary>
        /// 优惠券集合
        /// </summary>
        public List<Pay.CommBLL.CouponMaster> lstSaveCoupon { get; set; }
    }
}
