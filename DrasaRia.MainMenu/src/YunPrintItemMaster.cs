using DrasaRia.API;
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 云打印推送的销售单(表头和明细)
    /// </summary>
    public class YunPrintItemMaster
    {
        /// <summary>
        /// 销售单
        /// </summary>
        public YunPrintSalesh posSalesh { get; set; }
        /// <summary>
        /// 销售单明细
        /// </summary>
        public List<YunPrintSalesdetail> posSalesdetailList { get; set; }
    }
}
