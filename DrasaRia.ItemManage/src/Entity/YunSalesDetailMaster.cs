/*
 * Serializable container for cloud sale lines, each with a code, price and quantity.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 云端销售单明细(退货时带回的云端商品行)
    /// </summary>
    [Serializable]
    public class YunSalesDetailMaster
    {
        /// <summary>
        /// 云端销售商品行
        /// </summary>
        public List<YunSaleItem> posSaleitem { get; set; } = new List<YunSaleItem>();
    }

    /// <summary>
    /// 云端销售商品行: 商品编码、售价、数量
    /// </summary>
    [Serializable]
    public class YunSaleItem
    {
        public string Code { get; set; }
        public decimal Price { get; set; }
        public decimal Qty { get; set; }
    }
}
