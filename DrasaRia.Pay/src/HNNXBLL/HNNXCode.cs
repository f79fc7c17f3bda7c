namespace DrasaRia.Pay.HNNXBLL
{
    /// <summary>
    /// 金燕e付业务状态码类定义
    /// </summary>
    public class HNNXCode
    {
        /// <summary>
        /// 本地错误（成功）
        /// </summary>
        public static readonly string HNNXcode000000 = "000000";

        /// <summary>
        /// 银行返回交易成功
        /// </summary>
        public static readonly string HNNXSta0 = "0";

        /// <summary>
        /// 正在支付类
        /// </summary>
        public static readonly string HNNXSta5 = "5";
    }
}
