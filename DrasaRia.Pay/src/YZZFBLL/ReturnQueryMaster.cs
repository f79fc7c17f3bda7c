using System.Xml.Serialization;

namespace DrasaRia.Pay.YZZFBLL
{
    /// <summary>
    /// XmlSerializer maps this type to a root element named "xml". Child element names must match
    /// these property names exactly, and missing elements stay null.
    /// </summary>
    [XmlRoot("xml")]
    public class ReturnQueryMaster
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
        /// 交易状态
        /// </summary>
        public string trade_state { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string transaction_id { get; set; }
    }
}
