using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Payload for processing a return or void against a sale: the source document together with
    /// its stock, payment, point and bonus rows. orderType uses the single-letter codes listed
    /// below.
    /// </summary>
    public class YunReturnMaster
    {
        /// <summary>
        /// 当前批次号
        /// </summary>
        public string pcBatchNo { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string salesNo { get; set; }
        /// <summary>
        /// 单据类型
        /// 'S' 零售 'R' 退货 'W' 冲单/废单 'I' 赋积分 'L' 储值卡消费 'T' 储值卡退货
        /// </summary>
        public string orderType { get; set; }
        /// <summary>
        /// 核销员
        /// </summary>
        public string handOverId { get; set; }
        /// <summary>
        /// 当前POS机Id
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 当前POS销售模式
        /// </summary>
        public string posType { get; set; }
        /// <summary>
        /// The cashier fields identify the operator doing the processing; handOverId above is
        /// separate.
        /// </summary>
        public string cashierId { get; set; }
        public string cashierCode { get; set; }
        public string cashierName { get; set; }
        /// <summary>
        /// 销售单（处理对象）
        /// </summary>
        public SalesHMaster posSalesh { get; set; }
        /// <summary>
        /// 销售单明细（处理对象从表）
        /// </summary>
        public List<SalesDetailMaster> posSalesdetail { get; set; }
        /// <summary>
        /// 处理对象对应库存流水
        /// </summary>
        public List<StockLedgerMaster> posStockledger { get; set; }

        /// <summary>
        /// 支付账户（处理对象从表）
        /// </summary>
        public List<SalesPayMaster> posSalespay { get; set; }
        /// <summary>
        /// 客户积分（处理对象从表）
        /// </summary>
        public PointLedgerMaster posCustpointledger { get; set; }
        /// <summary>
        /// 销售提成（处理对象关联的从表）
        /// </summary>
        public List<SalesManBonusMaster> posSalesmanBonus { get; set; }
        /// <summary>
        /// 是否退还余额
        /// </summary>
        public bool isSzRestoreReturn { get; set; }
    }
}
