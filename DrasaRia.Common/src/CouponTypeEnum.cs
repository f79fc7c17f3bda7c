namespace DrasaRia.Common
{
    /// <summary>
    /// 券方案类型
    /// </summary>
    public enum CouponTypeEnum
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        NoBarcode = FullCourtDeduction,
        wholeDeductCoupon = FullCourtDeduction,
        Full = FullCourtDeduction,
        /// <summary>
        /// 0整单抵用
        /// </summary>
        FullCourtDeduction = 0,
        Category = CategoryDeduction,
        lbDeductCoupon = CategoryDeduction,
        cate = CategoryDeduction,

        /// <summary>
        /// 1品类抵用
        /// </summary>
        CategoryDeduction = 1,
        Goods = SingleDeduction,
        singleDeductCoupon = SingleDeduction,
        sku = SingleDeduction,
        /// <summary>
        /// 2单品抵用
        /// </summary>
        SingleDeduction = 2,
        WholeDisCount = FullDiscount,
        wholeDiscountCoupon = FullDiscount,
        FullCoupons = FullDiscount,
        /// <summary>
        /// 3整单折扣
        /// </summary>
        FullDiscount = 3,
        CategoryDis = CategoryDiscount,
        lbDiscountCoupon = CategoryDiscount,
        CateCoupons = CategoryDiscount,
        /// <summary>
        /// 4品类折扣
        /// </summary>
        CategoryDiscount = 4,
        GoodsDis = SingleDiscount,
        singleDiscountCoupon = SingleDiscount,
        SkuCoupons = SingleDiscount,
        /// <summary>
        /// 5指定单品折扣
        /// </summary>
        SingleDiscount = 5,
        giveCoupon = GiftCoupons,
        /// <summary>
        /// 6赠品包
        /// </summary>
        GiftCoupons = 6,
        Discount = 7,
        FullGive = 8,
        GiveFood = 9,
        Null = 10,
        RecDisount = 11,
        Voucher = 12,
    }
}
