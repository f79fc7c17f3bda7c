using System.Collections.Generic;

namespace DrasaRia.API
{    /// <summary>
     /// 返回盘点计划
     /// </summary>
    public class ReturnStkSheetH
    {
        /// <summary>
        /// Paging block with no pages count.
        /// </summary>
        public int total { set; get; }
        public int size { set; get; }
        public int current { set; get; }
        public List<ReturnStkSheetHDetil> records { set; get; }
        /// <summary>
        /// Error text set when the call fails.
        /// </summary>
        public string ErrorMessage { set; get; }
    }
    /// <summary>
    /// 盘点计划详细
    ///  </summary>
    public class ReturnStkSheetHDetil
    {
        /// <summary>
        /// 盘点状态
        /// </summary>
        public string stkstatus { set; get; }
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkno { set; get; }

        /// <summary>
        /// Last update time kept as text.
        /// </summary>
        public string sysUpdateTime { set; get; }
        /// <summary>
        /// 盘点id
        /// </summary>
        public string stkId { set; get; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { set; get; }
        public string id { set; get; }

        /// <summary>
        /// 门店code
        /// </summary>
        public string storeSysCode { set; get; }
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkSheetNo { set; get; }
        /// <summary>
        /// 盘点备注
        /// </summary>
        public string stkRemark { set; get; }
        /// <summary>
        /// 盘点单状态
        /// </summary>
        public string stkSheethStatus { set; get; }

        /// <summary>
        /// 盘点单状态
        /// </summary>
        public string stkSheethStatusName { set; get; }

        /// <summary>
        /// Status name shown next to the status code.
        /// </summary>
        public string stkStatusName { set; get; }

        /// <summary>
        /// Row sequence; not filled from the reply body shown here.
        /// </summary>
        public int Sequence1 { set; get; }
        public string stkStaffName { set; get; }
    }
}
