using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// Paging block with no pages count.
    /// </summary>
    public class ReturnSTKTake
    {
        public int total { set; get; }
        public int size { set; get; }
        public int current { set; get; }
        public List<STKTakeH> records { set; get; }
        /// <summary>
        /// Error text set when the call fails.
        /// </summary>
        public string ErrorMessage { set; get; }
    }
    public class STKTakeH
    {
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkNo { set; get; }
        /// <summary>
        /// 盘点日期
        /// </summary>
        public string stkDate { set; get; }
        /// <summary>
        /// 备注
        /// </summary>
        public string stkRemark { set; get; }

        /// <summary>
        /// 盘盈单状态
        /// </summary>
        public string stkStatus { set; get; }

        /// <summary>
        /// 盘盈单状态名称
        /// </summary>
        public string stkStatusName { set; get; }

        /// <summary>
        /// Count type code and its display name.
        /// </summary>
        public string stkType { set; get; }
        public string stkTypeName { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { set; get; }

        /// <summary>
        /// 创建人 
        /// </summary>
        public string createdByName { set; get; }

        /// <summary>
        /// 审核时间
        /// </summary>
        public string aprrovedTime { set; get; }

        /// <summary>
        /// 审核人/v
        /// </summary>
        public string aprrovedByName { set; get; }

        /// <summary>
        /// stkId
        /// </summary>
        public string id { set; get; }

        /// <summary>
        /// Row number, not filled from the reply body shown here.
        /// </summary>
        public int number { set; get; }
    }
}
