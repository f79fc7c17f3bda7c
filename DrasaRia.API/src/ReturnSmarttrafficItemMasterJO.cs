using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 智流通商品返回对象
    /// </summary>
    public class ReturnSmarttrafficItemMaster
    {
        /// <summary>
        /// 当前页条数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 智流通商品数据
        /// </summary>
        public List<ReturnSmarttrafficItem> records { get; set; }
    }

    /// <summary>
    /// One replenishment suggestion. LineNo is not documented as a server field and defaults to 0
    /// unless the caller assigns it.
    /// </summary>
    public class ReturnSmarttrafficItem
    {
        /// <summary>
        /// LineNumver
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 货号
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 类型(N普通商品DG进货组合商品GP进货包装商品G进销组合商品)
        /// </summary>
        public string itemType { get; set; }
        /// <summary>
        /// 最小起订量
        /// </summary>
        public string minPurchNum { get; set; }
        /// <summary>
        /// purchase unit name
        /// </summary>
        public string purStsUnitName { get; set; }
        /// <summary>
        /// 采购价格
        /// </summary>
        public string purchasePrice { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public string retailPrice { get; set; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string selfNum { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 库存量
        /// </summary>
        public string stockQty { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string unitName { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string vendorId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string vendorName { get; set; }
        /// <summary>
        /// 备货量/需求量
        /// </summary>
        public string bhQty { get; set; }
        /// <summary>
        /// 是否支持成倍订货商品
        /// "Y"允许成倍数订购 "N" 不允许成倍数订购
        /// </summary>
        public string isMultipleOrder { get; set; }
        /// <summary>
        /// 辅助单位列表
        /// </summary>
        public List<AssistUnitListItem> assistUnitList { get; set; }
    }
}
