using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia
{
    /// <summary>
    /// 副屏添加销售行参数
    /// </summary>
    public class ControlParam
    {
        /// <summary>
        /// 销售行集合
        /// </summary>
        public List<SalesDetailMaster> LstSales { get; set; }

        /// <summary>
        /// 当前销售行
        /// </summary>
        public SalesDetailMaster SalesDetail { get; set; }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 首行序号
        /// </summary>
        public int nIndex { get; set; }

        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal ShopTTLSalesAmt { get; set; }

        /// <summary>
        /// 收银状态
        /// </summary>
        public CashType cashType { get; set; }
    }
}
