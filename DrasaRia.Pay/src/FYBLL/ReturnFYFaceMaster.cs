using System.Xml.Serialization;

namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// XmlRoot "xml" maps the reply's root element, so the root must be named exactly that; the
    /// inner element is also expected to be named "xml".
    /// </summary>
    [XmlRoot("xml", IsNullable = false)]
    public class ReturnFYFaceMaster
    {
        public returnXmls xml { get; set; }
    }
    public class returnXmls
    {
        /// <summary>
        /// 微信openId
        /// </summary>
        public string authinfo { get; set; }
        /// <summary>
        /// 富友商户号
        /// </summary>
        public string mch_id { get; set; }
        /// <summary>
        /// 微信appId
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 微信子商户号
        /// </summary>
        public string sub_mch_id { get; set; }
        /// <summary>
        /// 交易返回码(fail/success)
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 交易返回消息
        /// </summary>
        public string result_msg { get; set; }
    }
}
