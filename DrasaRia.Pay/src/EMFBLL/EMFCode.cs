namespace DrasaRia.Pay.EMFBLL
{
    /// <summary>
    /// 恩施银联二代刷卡支付交易状态
    /// </summary>
    public class EMFCode
    {

        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string EMFCode000000 = "000000";
        /// <summary>
        /// 已交易
        /// </summary>
        public static readonly string EMFCode1 = "1";
        /// <summary>
        /// 已退款
        /// </summary>
        public static readonly string EMFCode2 = "2";
        /// <summary>
        /// 撤单
        /// </summary>
        public static readonly string EMFCode3 = "3";
    }
}
