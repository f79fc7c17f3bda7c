namespace DrasaRia.Pay.YLPOSBLL
{
    /// <summary>
    /// 响应支付报文实体
    /// </summary>
    public class YLPOSReturnPayMaster
    {

        /// <summary>
        /// 返回码
        /// </summary>		
        public string errCode
        {
            // Refund responses are also parsed into this type. YLPOSCode defines "00" as success
            // for both pay and refund.
            get;
            set;
        }

        /// <summary>
        /// 返回码描述
        /// </summary>		
        public string errInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 平台返回的订单号
        /// </summary>		
        public string orderId
        {
            get;
            set;
        }
    }
}
