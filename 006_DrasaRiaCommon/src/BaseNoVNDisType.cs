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
        /// <summary>
        /// 0表采用会员优惠;
        /// </summary>
        Zero = 0,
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
    }
}
