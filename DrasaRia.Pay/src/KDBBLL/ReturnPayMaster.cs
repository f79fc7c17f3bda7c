using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using DrasaRia.Common;

namespace DrasaRia.Pay.KDBBLL
{
    /// <summary>
    /// 开店宝支付,返回model
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// 订单号;
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 结果码；
        /// </summary>
        public string resCode { get; set; }
        /// <summary>
        /// 结果码描述;
        /// </summary>
        public string resMsg { get; set; }
        /// <summary>
        /// 平台参考号
        /// </summary>
        public string SrefNo { get; set; }
    }
}
