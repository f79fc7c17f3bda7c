using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.HNNXBLL
{
    /// <summary>
    /// 河南农信 API网关--返回数据
    /// </summary>
    public class HNNXReturnPayMaster
    {
        /// <summary>
        /// 返回结果码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回结果描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回业务数据
        /// </summary>
        public string payload { get; set; }

        /// <summary>
        /// 交易状态：
        ///U501:待支付（User-pending）指已生成订单，且未支付，或正在支付中。
        ///U502:交易成功（Trading successful）
        ///U503:已撤销（Withdrawn）指交易已经过时间自动取消、或被渠道或网关撤销。
        /// </summary>
        public string TransStatus { set; get; }

        /// <summary>
        /// 河南农信内部流水号
        /// </summary>
        public string InnerFundTransNbr { set; get; }

    }

    /// <summary>
    /// The business data nested as a JSON string in a successful reply's payload; its fields are
    /// copied onto HNNXReturnPayMaster after parsing.
    /// </summary>
    public class HNNXPayData
    {

        /// <summary>
        /// 交易状态：
        ///U501:待支付（User-pending）指已生成订单，且未支付，或正在支付中。
        ///U502:交易成功（Trading successful）
        ///U503:已撤销（Withdrawn）指交易已经过时间自动取消、或被渠道或网关撤销。
        /// </summary>
        public string TransStatus { set; get; }

        /// <summary>
        /// 河南农信内部流水号
        /// </summary>
        public string InnerFundTransNbr { set; get; }

    }
}
