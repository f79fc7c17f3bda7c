using System.Xml.Serialization;

namespace DrasaRia.Pay.JSNSBLL
{
    /// <summary>
    /// 参数根节点（扫码支付退款）
    /// </summary>
    [XmlType(TypeName = "CCPay")]
    public class JSNSRefundMaster
    {
        /// <summary>
        /// 信息部分
        /// </summary>
        [XmlElement(ElementName = "Message")]
        public JSNSRefundMessage Message { get; set; }
    }

    /// <summary>
    /// 信息部分
    /// </summary>
    public class JSNSRefundMessage
    {
        /// <summary>
        /// 扫码支付退款返回
        /// </summary>
        [XmlElement(ElementName = "SORRes")]
        public SORRes SORRes { get; set; }

        /// <summary>
        /// 错误返回信息
        /// </summary>
        [XmlElement(ElementName = "ErrorRes")]
        public ErrorRes ErrorRes { get; set; }
    }

    /// <summary>
    /// 扫码支付退款返回
    /// </summary>
    public class SORRes
    {
        /// <summary>
        /// 报文头
        /// </summary>
        [XmlElement(ElementName = "Head")]
        public Head Head { get; set; }

        /// <summary>
        /// 报文体
        /// </summary>
        [XmlElement(ElementName = "Body")]
        public JSNSPayBody Body { get; set; }
    }
}
