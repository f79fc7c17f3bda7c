namespace DrasaRia.Pay.LJNCSYYHBLL
{
    /// <summary>
    /// Gateway code strings: errcode "0" means the call succeeded, and the order-status values are
    /// compared as strings.
    /// </summary>
    public class LJNCSYYHCode
    {
        #region returnCode && orderSta
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string LJNCSYYHErrcode0 = "0";
        /// <summary>
        /// 未知
        /// </summary>
        public static readonly string LJNCSYYHSta1 = "1";
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string LJNCSYYHSta2 = "2";
        /// <summary>
        /// 失败
        /// </summary>
        public static readonly string LJNCSYYHSta4 = "4";
        /// <summary>
        /// 订单冻结中
        /// </summary>
        public static readonly string LJNCSYYHSta9 = "9";
        #endregion
    }
}
