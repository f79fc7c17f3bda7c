/*
 * Paged list of the payment methods configured for a store, each with its sort order, flags and
 * display name.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 融合支付接口数据返回主表
    /// </summary>
    public class ReturnPaymentMaster
    {
        public int total { set; get; }
        public int size { set; get; }
        public int pages { set; get; }
        public int current { set; get; }
        public List<Resord> records { set; get; }
    }

    public class Resord
    {
        public string id { set; get; }
        public string storeId { set; get; }
        /// <summary>
        /// sortNo, isDelete and isSys are ints while disabled, allowReturn, onlinePay and
        /// allowRecharge are strings, so flag checks differ by field type.
        /// </summary>
        public int sortNo { set; get; }
        public int isDelete { set; get; }
        public string payIcon { set; get; }
        public string disabled { set; get; }
        public string payCode { set; get; }
        public string payName { set; get; }
        public string allowReturn { set; get; }
        public int isSys { set; get; }
        public string onlinePay { set; get; }
        public string allowRecharge { set; get; }
    }
}
