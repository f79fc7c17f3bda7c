using System.Xml.Serialization;

namespace DrasaRia.Pay.JSNSBLL
{
    /// <summary>
    /// 参数根节点（支付）
    /// </summary>
    [XmlType(TypeName = "CCPay")]
    public class JSNSPayMaster
    {
        /// <summary>
        /// 信息部分
        /// </summary>
        [XmlElement(ElementName = "Message")]
        public JSNSPayMessage Message { get; set; }
    }

    /// <summary>
    /// 信息部分
    /// </summary>
    public class JSNSPayMessage
    {
        /// <summary>
        /// 付款码支付应答
        /// </summary>
        [XmlElement(ElementName = "MCPRes")]
        public MCPRes MCPRes { get; set; }

        /// <summary>
        /// 错误返回信息
        /// </summary>
        [XmlElement(ElementName = "ErrorRes")]
        public ErrorRes ErrorRes { get; set; }
    }

    /// <summary>
    /// 错误返回信息
    /// </summary>
    public class ErrorRes
    {
        /// <summary>
        /// 报文头
        /// </summary>
        [XmlElement(ElementName = "Head")]
        public Head Head { get; set; }
    }

    /// <summary>
    /// 付款码支付应答
    /// </summary>
    public class MCPRes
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

    /// <summary>
    /// 报文头
    /// </summary>
    public class Head
    {
        /// <summary>
        /// 返回码
        /// </summary>
        [XmlElement(ElementName = "SysRtnCd")]
        public string SysRtnCd { get; set; }

        /// <summary>
        /// 错误提示信息
        /// </summary>
        [XmlElement(ElementName = "SysRtnDesc")]
        public string SysRtnDesc { get; set; }
    }

    /// <summary>
    /// 报文体
    /// </summary>
    public class JSNSPayBody
    {
        /// <summary>
        /// 业务状态-I:初始 P:扣款中 S:扣款完成
        /// </summary>
        [XmlElement(ElementName = "BizStsCd")]
        public string BizStsCd { get; set; }

        /// <summary>
        /// 商城侧订单号
        /// </summary>
        [XmlElement(ElementName = "OrdrId")]
        public string OrdrId { get; set; }
    }
}
