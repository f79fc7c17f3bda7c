namespace DrasaRia.Pay.YZZFBLL
{
    /// <summary>
    /// Values compared against the string fields of the response models. "0" is used for both
    /// status and business code.
    /// </summary>
    public class YZZFCode
    {
        //返回成功标识
        public static readonly string YZZFstatus0 = "0";
        /// <summary>
        /// 业务返回码
        /// </summary>
        public static readonly string YZZFsucode0 = "0";
        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string YZZFstateSUCCESS = "SUCCESS";
        /// <summary>
        /// 排队中
        /// </summary>
        public static readonly string YZZFstateUSERPAYING = "USERPAYING";
    }
}
