namespace DrasaRia.Common
{
    /// <summary>
    /// 调整单类型
    /// <para>1、充值，2、充值消费，3、储值消费，4、储值返现</para>
    /// <para>5、积分兑现，6、次卡购买，7、次卡消费，8、优惠券</para>
    /// </summary>
    public enum AdjustOrderType
    {
        /// <summary>
        /// 充值
        /// </summary>
        Recharge,
        /// <summary>
        /// 充值消费
        /// </summary>
        RechargeConsume,
        /// <summary>
        /// 手动储值消费
        /// </summary>
        Charge,
        /// <summary>
        /// 储值返回
        /// </summary>
        ChargeReturn,
        /// <summary>
        /// 积分兑现
        /// </summary>
        PointCash,
        /// <summary>
        /// 次卡购买
        /// </summary>
        TimesBuy,
        /// <summary>
        /// 次卡消费
        /// </summary>
        TimesConSume,
        /// <summary>
        /// 优惠券
        /// </summary>
        Coupon,
        /// <summary>
        /// 预收款
        /// </summary>
        Advance,
        PayCoupon = 9,
    }
}
