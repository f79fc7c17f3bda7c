namespace DrasaRia.Pay.YLJHBLL
{
    /// <summary>
    /// Values match exactly what the channel sends. C# string equality is case-sensitive, so
    /// "success" would not equal WFTCodeSUCCESS. WFTCode0 marks the order as placed, not as paid.
    /// </summary>
    public class YLJHCode
    {
        #region 返回码定义
        /// <summary>
        ///下单成功
        /// </summary>
        public static readonly string WFTCode0 = "0";
        /// <summary>
        ///支付成功
        /// </summary>
        public static readonly string WFTCodeSUCCESS = "SUCCESS";
        /// <summary>
        ///转入退款
        /// </summary>
        public static readonly string WFTCodeREFUND = "REFUND";
        /// <summary>
        ///未支付
        /// </summary>
        public static readonly string WFTCodeNOTPAY = "NOTPAY";
        /// <summary>
        ///已关闭
        /// </summary>
        public static readonly string WFTCodeCLOSED = "CLOSED";
        /// <summary>
        ///用户支付中
        /// </summary>
        public static readonly string WFTCodeUSERPAYING = "USERPAYING";
        /// <summary>
        ///已撤销
        /// </summary>
        public static readonly string WFTCodeREVOKED = "REVOKED";
        /// <summary>
        ///支付失败
        /// </summary>
        public static readonly string WFTCodePAYERROR = "PAYERROR";

        #endregion
    }
}
