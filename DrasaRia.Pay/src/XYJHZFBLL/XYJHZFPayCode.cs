namespace DrasaRia.Pay.XYJHZFBLL
{
    /// <summary>
    /// Reply codes compared against code and status of ReturnXYJHZFPayMaster.
    /// </summary>
    public class XYJHZFPayCode
    {
        /// <summary>
        /// 正式返回0000
        /// </summary>
        public static readonly string XYJHZF0000 = "0000";

        /// <summary>
        /// 返回码为00主动查询，交易状态SUCCESS为交易成功
        /// </summary>
        public static readonly string XYJHZFsta00 = "00";

        /// <summary>
        /// 返回码为05，返回交易状态USERPAYING为用户支付中，需要继续轮询查询交易状态
        /// </summary>
        public static readonly string XYJHZFsta05 = "05";

        /// <summary>
        /// 用户输入错误密码，需要继续轮询查询交易状态
        /// </summary>
        public static readonly string XYJHZFsta07 = "07";
    }
}
