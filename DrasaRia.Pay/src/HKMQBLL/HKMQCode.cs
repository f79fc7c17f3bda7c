namespace DrasaRia.Pay.HKMQBLL
{
    public class HKMQCode
    {
        /// <summary>
        /// 海科码钱返回成功码
        /// </summary>
        public static readonly string HKMQCoode = "10000";
        /// <summary>
        /// 海科码钱交易状态1 交易成功
        /// </summary>
        public static readonly string HKMQSta1 = "1";
        /// <summary>
        /// 海科码钱交易状态2 交易待支付
        /// </summary>
        public static readonly string HKMQSta2 = "2";
        /// <summary>
        /// 海科码钱交易状态3 交易已取消
        /// </summary>
        public static readonly string HKMQSta3 = "3";

    }
}
