using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 库存流水账
    /// </summary>
    public class PosStockledgerList
    {
        /// <summary>
        /// The list wrapper for a stock ledger query result.
        /// </summary>
        public List<PosStockledger> posStockledgerList { get; set; }
    }
    /// <summary>
    /// Decimal fields are not nullable, so a missing value reads as 0 and cannot be told apart from
    /// a true zero.
    /// </summary>
    public class PosStockledger
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 商品成本
        /// </summary>
        public decimal purchasePrice { get; set; }

        /// <summary>
        /// 期初数量
        /// </summary>
        public decimal beforeQty { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string vendorName { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string createdBy { get; set; }
  
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 交易头ID
        /// </summary>
        public string transId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 交易明细ID
        /// </summary>
        public string transItemId { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string transNo { get; set; }

        /// <summary>
        /// 订单日期
        /// </summary>
        public string transDate { get; set; }

        /// <summary>
        /// 订单时间
        /// </summary>
        public string transTime { get; set; }

        /// <summary>
        /// 实际数量
        /// </summary>
        public decimal qty { get; set; }

        /// <summary>
        /// 当前成本价
        /// </summary>
        public decimal itemCostPrice { get; set; }

        /// <summary>
        /// 当前零售价
        /// </summary>
        public decimal itemSalesPrice { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        public string transType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 入库数
        /// </summary>
        public decimal reQty { get; set; }

        /// <summary>
        /// 出库数
        /// </summary>
        public decimal gitQty { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }

        /// <summary>
        /// 商品套餐编码
        /// </summary>
        public string selfNum { get; set; }

        /// <summary>
        /// 商品单位
        /// </summary>
        public string unitName { get; set; }

        /// <summary>
        /// 商品类别
        /// </summary>
        public string cateName { get; set; }

        /// <summary>
        /// 商品品牌
        /// </summary>
        public string brandName { get; set; }

        /// <summary>
        /// 组合商品ID
        /// </summary>
        public string pItemId { get; set; }

        /// <summary>
        /// 组合商品编码
        /// </summary>
        public string pItemCode { get; set; }

        /// <summary>
        /// 组合商品名称
        /// </summary>
        public string pItemName { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal ttlAmt { get; set; }
    }
}
