using System.Collections.Generic;
using System.Data.SQLite;


using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.API;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 挂单数据保存类（用于映射XML参数）
    /// </summary>
    public class SalesSuspendMaster
    {
        #region 属性成员
        /// <summary>
        /// 序列号
        /// </summary>
        public int? LineNo { get; set; }
        /// <summary>
        /// 挂单日期
        /// </summary>
        public string CreatedTime { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DocNo { get; set; }
        /// <summary>
        /// 销售单头实体
        /// </summary>
        public SalesHMaster objSalesH { get; set; }
        /// <summary>
        /// 销售单身集合
        /// </summary>
        public List<SalesDetailMaster> lstSalesDetail { get; set; }
        /// <summary>
        /// 销售支付集合
        /// </summary>
        public List<SalesPayMaster> lstSalesPay { get; set; }
        #endregion
    }
}
