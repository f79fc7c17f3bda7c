namespace DrasaRia.Pay.JQBBLL
{
    public class JQBCode
    {
        /// <summary>
        /// 接口状态成功
        /// </summary>
        public static readonly string JQBcode0 = "0";

        /// <summary>
        /// 扫码下单_订单状态_下单成功
        /// </summary>
        public static readonly string JQBorderState0 = "0";

        /// <summary>
        /// 扫码下单_订单状态_已支付
        /// </summary>
        public static readonly string JQBorderState1 = "1";

        /// <summary>
        /// 扫码下单_订单状态_支付失败
        /// </summary>
        public static readonly string JQBorderState2 = "2";
    }
}
