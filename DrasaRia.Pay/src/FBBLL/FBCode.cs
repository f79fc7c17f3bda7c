namespace DrasaRia.Pay.FBBLL
{
    public class FBCode
    {
        //result_code

        /// <summary>
        /// 表示请求执行成功
        /// </summary>
        public static readonly string FBresult_code = "200";

        /// <summary>
        /// 表示交易成功
        /// </summary>
        public static readonly string FBorderSUCCESS = "SUCCESS";

        /// <summary>
        /// 表示等待买家输入密码
        /// </summary>
        public static readonly string FBorderUSERPAYING = "USERPAYING";

        /// <summary>
        /// 表示退款成功
        /// </summary>
        public static readonly string FBorderREFUND_SUCCESS = "REFUND_SUCCESS";

        /// <summary>
        /// 表示退款处理中
        /// </summary>
        public static readonly string FBorderREFUND_PROCESSING = "REFUND_PROCESSING";

    }
}
