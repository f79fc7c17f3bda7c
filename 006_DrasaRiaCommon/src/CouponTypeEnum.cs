namespace DrasaRia.Common
{
    /// <summary>
    /// 券方案类型
    /// </summary>
    public enum CouponTypeEnum
    {
        /// <summary>
        /// 0整单抵用
        /// </summary>
        FullCourtDeduction = 0,

        /// <summary>
        /// 1品类抵用
        /// </summary>
        CategoryDeduction = 1,
        /// <summary>
        /// 2单品抵用
        /// </summary>
        SingleDeduction = 2,
        /// <summary>
        /// 3整单折扣
        /// </summary>
        FullDiscount = 3,
        /// <summary>
        /// 4品类折扣
        /// </summary>
        CategoryDiscount = 4,
        /// <summary>
        /// 5指定单品折扣
        /// </summary>
        SingleDiscount = 5,
        /// <summary>
        /// 6赠品包
        /// </summary>
        GiftCoupons = 6,
        NoBarcode = FullCourtDeduction,
        WholeDisCount = FullDiscount,
        wholeDeductCoupon = FullCourtDeduction,
        wholeDiscountCoupon = FullDiscount,
        Full = FullCourtDeduction,
        FullCoupons = FullDiscount,
        Category = CategoryDeduction,
        CategoryDis = CategoryDiscount,
        lbDeductCoupon = CategoryDeduction,
        lbDiscountCoupon = CategoryDiscount,
        cate = CategoryDeduction,
        CateCoupons = CategoryDiscount,
        Goods = SingleDeduction,
        GoodsDis = SingleDiscount,
        singleDeductCoupon = SingleDeduction,
        singleDiscountCoupon = SingleDiscount,
        sku = SingleDeduction,
        SkuCoupons = SingleDiscount,
        giveCoupon = GiftCoupons,
        Discount = 7,
        FullGive = 8,
        GiveFood = 9,
        Null = 10,
        RecDisount = 11,
        Voucher = 12,
    }
}
