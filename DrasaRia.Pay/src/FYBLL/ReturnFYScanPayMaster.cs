using System.Xml.Serialization;

namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// 生成二维码实体类
    /// </summary>
    [XmlRoot("xml", IsNullable = false)]
    public class ReturnFYScanPayMaster
    {
        /// <summary>
        /// qr_code is filled only when the reply includes it; check result_code first.
        /// </summary>
        public returnScanXml xml { get; set; }
    }
    public class returnScanXml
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
        /// 二维码URL信息
        /// </summary>
        public string qr_code { get; set; }
    }
}
