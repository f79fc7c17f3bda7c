using System.Xml.Serialization;

namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// 获取openId
    /// </summary>
    [XmlRoot("xml", IsNullable = false)]
    public class ReturnFYOpenIdMaster
    {
        /// <summary>
        /// The property name "xml" sets the expected child element name; renaming it breaks
        /// deserialization.
        /// </summary>
        public returnOpenIdXml xml { get; set; }
    }
    public class returnOpenIdXml
    {
        /// <summary>
        /// 交易返回码(fail/success)
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 交易返回消息
        /// </summary>
        public string result_msg { get; set; }
        /// <summary>
        /// 微信openId
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 标示商户每个子商户获取openId
        /// </summary>
        public string sub_openid { get; set; }
    }
}
