namespace DrasaRia.Pay.YLPOSBLL
{
    /// <summary>
    /// 返回查询结果
    /// </summary>
    public class YLPOSReturnQueryMaster
    {

        /// <summary>
        /// 返回码
        /// </summary>		
        public string errCode
        {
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

        /// <summary>
        /// 支付结果
        /// </summary>		
        public string queryResCode
        {
            // YLPOSCode treats "0" and "1" as unknown and "2" as success; other values have no
            // constant. Refund query responses also use this type.
            get;
            set;
        }

        /// <summary>
        /// 支付结果描述
        /// </summary>		
        public string queryResDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 支付信息
        /// </summary>		
        public string queryResInfo
        {
            get;
            set;
        }
    }
}
