using System.Collections.Generic;

namespace DrasaRia.API
{    /// <summary>
     /// 查询单据详情商品明细
     /// </summary>
    public class ReturnStockFlowDetailMaster
    {
        /// <summary>
        /// Paging block; records holds only the current page.
        /// </summary>
        public int total { set; get; }
        public int size { set; get; }
        public int pages { set; get; }
        public int current { set; get; }
        public List<recordDetail> records { set; get; }
    }


    /// <summary>
    /// One detail line of a stock document. Most numbers are text; only qty is decimal.
    /// </summary>
    public class recordDetail
    {
        /// <summary>
        /// 数量
        /// </summary>

        public string transQty { set; get; }

        /// <summary>
        /// 状态
        /// </summary>

        public string status { set; get; }

        /// <summary>
        /// id
        /// </summary>
        public string id { set; get; }

        /// <summary>
        /// 箱数
        /// </summary>
        public string boxQty { set; get; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { set; get; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string lastUpdateTime { set; get; }

        /// <summary>
        /// Delete flag as an int.
        /// </summary>
        public int isDelete { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { set; get; }

        /// <summary>
        /// 创建者
        /// </summary>
        public string createdBy { set; get; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId { set; get; }

        /// <summary>
        /// 商品编号
        /// </summary>

        public string itemCode { set; get; }

        /// <summary>
        /// Update time as text, next to lastUpdateTime.
        /// </summary>
        public string sysUpdateTime { set; get; }

        /// <summary>
        /// 最后更新是哪个
        /// </summary>
        public string lastUpdateBy { set; get; }

        /// <summary>
        /// 分区标记
        /// </summary>
        public string shardingDB { set; get; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal qty { set; get; }

        /// <summary>
        /// 单位
        /// </summary>
        public string unitName { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { set; get; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string vendorName { set; get; }

        /// <summary>
        /// Amount, date and prices are text; parse them before any arithmetic.
        /// </summary>
        public string ttlamt { set; get; }
        public string scdate { set; get; }
        public string price { set; get; }
        public string purchaseId { set; get; }
        public string freeQty { set; get; }
        public string itemName { set; get; }
        public string purchasePrice { set; get; }
        public string retailPrice { set; get; }
        public string define1 { set; get; }
        public string define2 { set; get; }
        /// <summary>
        /// Nullable, so null means no sort number was sent.
        /// </summary>
        public int? sortNo { set; get; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string SelfNum { set; get; }

        /// <summary>
        /// 采购单位
        /// </summary>
        public string purStsUnitName { set; get; }
        /// <summary>
        /// 采购单位换算数量
        /// </summary>
        public string assistUnitRate { set; get; }
    }
}
