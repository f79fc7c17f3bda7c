namespace DrasaRia.Pay.LSBLL
{
    /// <summary>
    /// 乐刷返回码
    /// </summary>
    public class LSCode
    {
        public static readonly string LSResultCode0 = "0"; //返回成功
        public static readonly string LSCode0 = "0"; //成功/支付中
        public static readonly string LSCode2 = "2"; //支付成功
        public static readonly string LSCode10 = "10"; //退款中
        public static readonly string LSCode11 = "11"; //退款成功
    }
}
