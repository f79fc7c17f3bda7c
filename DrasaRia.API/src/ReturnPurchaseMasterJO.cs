using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 进货单查询对象
    /// </summary>
    public class ReturnPurchaseMaster
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 当前页大小
        /// </summary>
        public int size { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int current { get; set; }

        /// <summary>
        /// 进货单数组
        /// </summary>
        public List<PurchaseH> records { get; set; }
    }

    /// <summary>
    /// Purchase order header. Status and dates are raw strings from the server.
    /// </summary>
    public class PurchaseH
    {
        /// <summary>
        /// 进货单id  
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// orderCode
        /// </summary>
        public string purchaseCode { get; set; }
        /// <summary>
        /// date
        /// </summary>
        public string purchaseDate { get; set; }
        /// <summary>
        /// remark
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// status
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
    }
}
