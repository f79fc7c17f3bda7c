using System.Xml.Serialization;

namespace DrasaRia.Pay.FYBLL
{
    [XmlRoot("xml", IsNullable = false)]
    public class ReturnMaster
    {
        /// <summary>
        /// The nested property is also named "xml", so the expected shape is an xml element inside
        /// the root xml element.
        /// </summary>
        public returnXml xml { get; set; }
    }

    public class returnXml
    {
        /// <summary>
        /// 交易返回码，返回错误一定为fail，否则为success
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 交易返回信息
        /// </summary>
        public string result_msg { get; set; }
        //交易状态
        /// <summary>
        /// 0000 交易成功
        /// 1005 交易失败
        /// 0002 等待支付
        /// </summary>
        public string trans_stat { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string transaction_id { get; set; }
        /// <summary>
        /// 条码传微信终端上展示的openid、支付宝传2088开头的用户UID
        /// </summary>
        public string buyer_id { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        public string reserved_mchnt_order_no { get; set; }
        /// <summary>
        /// 富友订单号
        /// </summary>
        public string mchnt_order_no { get; set; }
    }
}
