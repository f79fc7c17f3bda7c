using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 销售分拣汇总实体
    /// </summary>
    [Serializable]
    public class SummarySalesSortingMaster
    {
        /// <summary>
        /// 获取或设置 分拣完成比例
        /// </summary>
        public decimal? completePercent
        {
            // Stored as given, not derived from the two line counts below, so it can disagree with
            // them.
            get; set;
        }

        /// <summary>
        /// 获取或设置 分拣明细行数
        /// </summary>
        public int? salesSoringDetailNum
        {
            // Paired with the total below; both are int?, and a ratio taken from them must guard
            // against a null or zero total.
            get; set;
        }

        /// <summary>
        /// 获取或设置 分拣明细总行数
        /// </summary>
        public int? totalSalesSoringDetailNum
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置 分拣明细品项列表
        /// </summary>
        public List<SortingSummaryItem> itemDetaiList
        {
            // Null when no item breakdown is supplied.
            get; set;
        }
    }

    /// <summary>
    /// Not marked Serializable, unlike SummarySalesSortingMaster, so binary serialization of a
    /// summary holding items would fail.
    /// </summary>
    public class SortingSummaryItem
    {
        /// <summary>
        /// 获取或设置 单品名称
        /// </summary>
        public string itemName
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置 未配拣数
        /// </summary>
        public int? noSalesSoredNum
        {
            // The Soring spellings in these names are data names and must stay as they are to
            // bind.
            get; set;
        }

        /// <summary>
        /// 获取或设置 未分拣数
        /// </summary>
        public int? noSalesSoringNum
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置 已分拣数量
        /// </summary>
        public int? salesSoringNum
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置 缺货数
        /// </summary>
        public int? salesSoringStockoutNum
        {
            get; set;
        }

        /// <summary>
        /// 获取或设置 总发货量
        /// </summary>
        public int? totalSalesSoringNum
        {
            // Nullable like the other counts; summing the per-state counts to check against this
            // total needs a null check for each.
            get; set;
        }
    }
}
