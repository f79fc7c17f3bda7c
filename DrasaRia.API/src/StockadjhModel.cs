using System;
using System.Collections.Generic;
using DrasaRia.CommonTool;
namespace DrasaRia.API
{
    /// <summary>
    /// 报损单数据
    /// </summary>
    public class Stockadjh
    {
        /// <summary>
        /// 单据时间
        /// </summary>
        public string createTime { get; set; }
        /// <summary>
        /// 门店dr
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 创建人name
        /// </summary>
        public string createdByName { get; set; }
        /// <summary>
        /// 单据号
        /// </summary>
        public string docNo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 单据id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public Decimal reimbPrice { get; set; }
        /// <summary>
        /// 报损单类型编码
        /// </summary>
        public string reimbTypeId { get; set; }

        /// <summary>
        /// 报损单详单
        /// </summary>
        public List<reimburseDetails> reimburseDetails { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string vendorName { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 单据方向
        /// </summary>
        public string transType { get; set; }

    }    /// <summary>
         /// 商品详细信息
         /// </summary>

    public class reimburseDetails
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal qty { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 详单Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 损失金额
        /// </summary>
        public decimal lossAmt { get; set; }
        /// <summary>
        /// 排序序号
        /// </summary>
        public int? sortNo { get; set; }
        /// <summary>
        /// 商品Name 历史数据，参与拼凑拼音码
        /// </summary>
        public string itemName { get; set; }
    }
    /// <summary>
    /// 出库类型
    /// </summary>
    public class StockadjtypeMaster
    {
        /// <summary>
        /// 主键 Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 租户Id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 报损单类型编码
        /// </summary>
        public string adjTypeCode { get; set; }
        /// <summary>
        /// 单据状态
        /// </summary>
        public string adjTypeName { get; set; }
        /// <summary>
        /// 启用标志
        /// </summary>
        public string disabled { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string transType { get; set; }
    }
    
    /// <summary>
    /// 调价单主表
    /// </summary>
    public class StockFlowrHMaster
    {
        /// <summary>
        /// 单据id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 调价单号
        /// </summary>
        public string purchaseCode { get; set; }
    }
}
