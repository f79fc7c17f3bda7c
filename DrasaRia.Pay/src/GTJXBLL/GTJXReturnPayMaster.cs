using DrasaRia.Common;


namespace DrasaRia.Pay.GTJXBLL
{
    /// <summary>
    /// 返回类
    /// </summary>
    public class GTJXReturnPayMaster
    {
        /// <summary>
        /// 返回状态码
        /// </summary>
        public string retCode
        {
            get;
            set;
        }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string retMsg
        {
            get;
            set;
        }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string trxStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string receiptNo
        {
            get;
            set;
        }
        /// <summary>
        /// 交易信息
        /// </summary>
        public string trxMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 平台订单号
        /// </summary>
        public string thirdOrderNo
        {
            get;
            set;
        }
    }
    
}
