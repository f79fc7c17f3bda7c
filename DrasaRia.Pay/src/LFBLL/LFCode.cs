namespace DrasaRia.Pay.LFBLL
{
    /// <summary>
    /// 返回错误码
    /// </summary>
    public class LFCode
    {
        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode1 = "1";

        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode0 = "0";

        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode2 = "-1";

        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode3 = "-2";

        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode4 = "-3";
        /// <summary>
        /// 按Code返回string,0:成功;1:处理中;-1:失败.-2:查无此单号;-3:请求数据有误;-5:风险预警.
        /// </summary>
        public static readonly string LFCode5 = "-5";

        /// <summary>
        /// 使用扫码器返回订单状态:SUCCESS-支付成功,NOTPAY-等待支付,REFUND-转入退款,REVOKED-已撤销
        /// </summary>
        public static readonly string LFCodeSUCCESS = "SUCCESS";
        /// <summary>
        /// 使用扫码器返回订单状态:SUCCESS-支付成功,NOTPAY-等待支付,REFUND-转入退款,REVOKED-已撤销
        /// </summary>
        public static readonly string LFCodeNOTPAY = "NOTPAY";
        /// <summary>
        /// 使用扫码器返回订单状态:SUCCESS-支付成功,NOTPAY-等待支付,REFUND-转入退款,REVOKED-已撤销
        /// </summary>
        public static readonly string LFCodeREFUND = "REFUND";
        /// <summary>
        /// 使用扫码器返回订单状态:SUCCESS-支付成功,NOTPAY-等待支付,REFUND-转入退款,REVOKED-已撤销
        /// </summary>
        public static readonly string LFCodeREVOKED = "REVOKED";



    }
}
