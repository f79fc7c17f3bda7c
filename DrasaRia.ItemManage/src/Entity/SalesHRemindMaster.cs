using System;
using System.Data.SQLite;


using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 长时间不操作销售远程提示模型
    /// </summary>
    public class SalesHRemindMaster
    {
        /// <summary>
        /// 单据ID
        /// </summary>
        public string Id
        {
            // All six properties are auto-properties with no defaults, so strings start as null
            // and numbers as zero.
            get;
            set;
        }
        /// <summary>
        /// POSID
        /// </summary>
        public string POSId
        {
            get;
            set;
        }
        /// <summary>
        /// 外联设备流水
        /// </summary>
        public string SerialNum
        {
            get;
            set;
        }
        /// <summary>
        /// 销售时间
        /// </summary>
        public DateTime salesTime
        {
            // This model holds the sale time as a DateTime, while SalesHMaster holds it as a
            // string; convert when copying between them.
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal SalesQty
        {
            get;
            set;
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal SalesAmt
        {
            // Stored as given; not derived from any detail lines here.
            get;
            set;
        }
    }
}
