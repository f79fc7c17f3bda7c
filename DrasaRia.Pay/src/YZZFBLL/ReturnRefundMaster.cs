using System.Xml.Serialization;

namespace DrasaRia.Pay.YZZFBLL
{
    /// <summary>
    /// XmlSerializer maps this type to a root element named "xml". Child element names must match
    /// these property names exactly, and missing elements stay null. All fields are strings, so any
    /// status comparison is by exact text.
    /// </summary>
    [XmlRoot("xml")]
    public class ReturnRefundMaster
    {
        /// <summary>
        /// 返回码是否成功
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 业务返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回码描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 支付返回描述
        /// </summary>
        public string err_msg { get; set; }
        /// <summary>
        /// 交易是否成功
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 收钱吧退款流水号
        /// </summary>
        public string refund_id { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string transaction_id { get; set; }
        /// <summary>
        /// 退款失败错误码
        /// </summary>
        public string err_code { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public string refund_status { get; set; }
    }
}
