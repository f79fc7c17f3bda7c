namespace DrasaRia.Common
{
    /// <summary>
    /// <para>0表采用会员优惠;</para>
    ///<para>1表示不适用折扣;</para>
    ///<para>2表示适用现金，表示部分折扣商品;</para>
    ///<para>3表示仅现金适用於特价商品;</para>
    ///<para>4表示优惠券商品;</para>
    ///<para>5表示仅现金适用值券商品;</para>
    ///<para>6表示组合折扣;</para>
    ///<para>7表示組合折扣優惠限當價;</para>
    /// </summary>
    public enum BaseNoVNDisType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 0表采用会员优惠;
        /// </summary>
        Zero = 0,
        无折扣 = One,
        /// <summary>
        /// 1表示不适用折扣;
        /// </summary>
        One = 1,
        /// <summary>
        /// 2表示适用现金，表示部分折扣商品;
        /// </summary>
        Two = 2,
        /// <summary>
        /// 3表示仅现金适用於特价商品;
        /// </summary>
        Three = 3,
        /// <summary>
        /// 4表示优惠券商品;
        /// </summary>
        Four = 4,

        /// <summary>
        /// 5表示仅现金适用值券商品;
        /// </summary>
         Five = 5,

         /// <summary>
         /// 6表示组合折扣;
         /// </summary>
         Six = 6,

        /// <summary>
        ///7表示組合折扣優惠限當價;
        /// </summary>
         Seven = 7,
        AgentDraw = 8,
        All = 9,
        CloseDiscountType = 10,
        ErrorPoints = 11,
        First = 12,
        Group = 13,
        ICCard = 14,
        IsNotOfCashNoMakeDis = 15,
        KLBVCD = 16,
        LimitByAmtTime = 17,
        MEMBERANDCOUPONS = 18,
        Max = 19,
        Min = 20,
        NO_VNDIS_BALL_PAY = 21,
        NoCalculate = 22,
        NoType = 23,
        NoVipNum = 24,
        Normal = 25,
        NotName = 26,
        OFFMEMBER = 27,
        OFFMEMBERANDFIXPRICE = 28,
        OtherNotDis = 29,
        Point = 30,
        Redemption = 31,
        SPERATECOUPONS = 32,
        SentGold = 33,
        SingleSale = 34,
        Td = 35,
        UserCustMarkPrice = 36,
        UserCustMarkPrice2 = 37,
        UserRetailPrice = 38,
        ValCardNoDis = 39,
        VipToFree = 40,
        dzfl = 41,
        tjfl = 42,
        不允许商品打折_VIP储值卡使用除外 = 43,
        不和储值支付方式合并打折 = 44,
        价格使用规则优先 = 45,
        价格允许没有会员折扣规则 = 46,
        会员账户配置有效 = 47,
        入会蹭券后再做会员优惠 = 48,
        折扣使用规则 = 49,
        折率使用规则 = 50,
        折率使用规则优先 = 51,
        按低一划价处理 = 52,
        按商品原价销售 = 53,
        按定义的1扣率销售 = 54,
        按定义的2扣率销售 = 55,
        按定义的3扣率销售 = 56,
        按定义的4扣率销售 = 57,
        无固定折扣销售 = 58,
        混合扣率 = 59,
        金额扣率 = 60,
    }
}
