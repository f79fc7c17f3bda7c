/*
 * Holds two plain string property bags: one carries store, order, type and card-number values, and
 * the other carries msg, code, data and errorCode.
 */
using Newtonsoft.Json.Linq;
using System.Data.Common;
using System.Data.SQLite;
using Newtonsoft.Json;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 返回外卖订单
    /// </summary>
    public class ReturnConfirmReceipt
    {
        public string storeId { get; set; }

        public string orderId { get; set; }

        public string waimaiType { get; set; }

        public string custCardNo { get; set; }
    }

    public class WMReceiveReturnData
    {
        public string msg { get; set; }

        public string code { get; set; }

        /// <summary>
        /// Because this is a string, any nested payload stays as raw text.
        /// </summary>
        public string data { get; set; }

        public string errorCode { get; set; }
    }
}
