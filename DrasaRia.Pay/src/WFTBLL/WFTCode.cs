namespace DrasaRia.Pay.WFTBLL
{
    /// <summary>
    /// Expected values for the string fields of ReturnWFTPayMaster: WFTCode0 for result_code, the
    /// others for trade_state. They are plain strings, so an edit here must still match the reply
    /// text exactly in spelling and case.
    /// </summary>
    public class WFTCode
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public static readonly string WFTCode0 = "0";

        /// <summary>
        /// 交易状态 支付成功
        /// </summary>
        public static readonly string WFTCodeSUCCESS = "SUCCESS";

        /// <summary>
        /// 交易状态  退款成功
        /// </summary>
        public static readonly string WFTCodeREFUND = "REFUND";

        /// <summary>
        /// 交易状态 未支付
        /// </summary>
        public static readonly string WFTCodeNOTPAY = "NOTPAY";

        /// <summary>
        /// 交易状态 已关闭
        /// </summary>
        public static readonly string WFTCodeCLOSED = "CLOSED";

        /// <summary>
        /// 交易状态 用户支付中，交易状态为USERPAYING（被扫支付返回该状态，请使用查单接口查询最终状态）
        /// </summary>
        public static readonly string WFTCodeUSERPAYING = "USERPAYING";

        /// <summary>
        /// 交易状态 已撤销，交易状态为REVOKED（仅刷卡支付时会返回）
        /// </summary>
        public static readonly string WFTCodeREVOKED = "REVOKED";

        /// <summary>
        /// 交易状态 call failed
        /// </summary>
        public static readonly string WFTCodePAYERROR = "PAYERROR";
    }
}
