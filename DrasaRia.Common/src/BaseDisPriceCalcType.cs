namespace DrasaRia.Common
{
    /// <summary>
    /// 1	/100:表示以金额为基础
    ///2	/1000:表示以数量为基础
    /// </summary>
    public enum BaseDisPriceCalcType
    {
        /// <summary>
        /// 0 系统基本设置(默认)
        /// </summary>
        Zero = 0,
        /// <summary>
        /// 1 /100:表示以金额为基础
        /// </summary>
        One=1,
        /// <summary>
        /// 2 /1000:表示以数量为基础
        /// </summary>
        Two = 2,
        CountPriceSwitch = 3,
        OneTime = 4,
        PriceLow = 5,
    };
}
