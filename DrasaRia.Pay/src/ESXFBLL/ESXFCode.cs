namespace DrasaRia.Pay.ESXFBLL
{
    /// <summary>
    /// Response codes the gateway returns in respCode; compare them as exact strings.
    /// </summary>
    public class ESXFCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string ESXFCode0000 = "0000";
        /// <summary>
        /// 处理中
        /// </summary>
        public static readonly string ESXFCode0001 = "0001";
        /// <summary>
        /// 处理中，请收银员强制关单（该订单交易失败并且无法恢复）
        /// </summary>
        public static readonly string ESXFCode0002 = "0002";
        /// <summary>
        /// 否
        /// </summary>
        public static readonly string ESXFCode0005 = "0005";
        /// <summary>
        /// 该订单已全额退款（订单不会退款失败，退款页面请以该KEY作为退款成功判断依据，提示刷新退款状态或者原样返回退款金额）
        /// </summary>
        public static readonly string ESXFCode0006 = "0006";
        /// <summary>
        /// 退款失败（连接超时，已发生扣款动作，收银员等待后更新交易状态或引导到交易流水页面查看交易状态。原路退回或退款无账户银行瞬态异常）
        /// </summary>
        public static readonly string ESXFCode0010 = "0010";
        /// <summary>
        /// 交易失败
        /// </summary>
        public static readonly string ESXFCode0011 = "0011";
        /// <summary>
        /// 该订单全额退款处理中（客户刷新退款页面切换成退款成功）
        /// </summary>
        public static readonly string ESXFCode0020 = "0020";
        /// <summary>
        /// 支付失败
        /// </summary>
        public static readonly string ESXFCode0021 = "0021";
        /// <summary>
        /// 支付失败
        /// </summary>
        public static readonly string ESXFCode0022 = "0022";
        /// <summary>
        /// 订单已撤销
        /// </summary>
        public static readonly string ESXFCode0045 = "0045";
    }
    /// <summary>
    /// Transaction states returned in txnState, which are separate from the four-digit respCode
    /// values.
    /// </summary>
    public class ESXFState
    {
        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string ESXFState00 = "00";

        /// <summary>
        /// 待退款处理
        /// </summary>
        public static readonly string ESXFState01 = "01";

        /// <summary>
        /// 交易待处理
        /// </summary>
        public static readonly string ESXFState05 = "05";

        /// <summary>
        /// 退款失败
        /// </summary>
        public static readonly string ESXFState06 = "06";

        /// <summary>
        /// 交易未发起
        /// </summary>
        public static readonly string ESXFState99 = "99";

        /// <summary>
        /// 支付确认中
        /// </summary>
        public static readonly string ESXFState10 = "10";

        /// <summary>
        /// 交易失败
        /// </summary>
        public static readonly string ESXFState11 = "11";

        /// <summary>
        /// 全额退款待处理
        /// </summary>
        public static readonly string ESXFState02 = "02";

        /// <summary>
        /// 支付失败
        /// </summary>
        public static readonly string ESXFState21 = "21";

        /// <summary>
        /// 支付超时关闭
        /// </summary>
        public static readonly string ESXFState22 = "22";

        /// <summary>
        /// 订单已撤销
        /// </summary>
        public static readonly string ESXFState45 = "45";
    }

}
