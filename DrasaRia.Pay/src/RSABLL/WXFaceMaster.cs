using System.Runtime.Serialization;

namespace DrasaRia.Pay.RSABLL
{
    /// <summary>
    /// Filled by RSAGetAuthInfo, which trims order_no, store_id and rawdata. wxTrmNo and subMchId
    /// are set to fixed strings there.
    /// </summary>
    public class WXFaceMaster
    {
        /// <summary>
        /// 商户号
        /// </summary>
        [DataMember]
        public string mno { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string ordNo { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string storeId { get; set; }
        /// <summary>
        /// 客户端设备上采集的数据。
        /// </summary> 
        [DataMember]
        public string rawdata { get; set; }

        /// <summary>
        /// 该字段标识微信终端类型（具体取值范围详见 附录 4-Wx终端类型（wxTrmNo） ）。
        /// </summary>
        [DataMember]
        public string wxTrmNo { get; set; }

        /// <summary>
        /// 该字段用于标识特约商户号。不传则取终端商户对应的子商户号
        /// </summary>
        [DataMember]
        public string subMchId { get; set; }

    }
}
