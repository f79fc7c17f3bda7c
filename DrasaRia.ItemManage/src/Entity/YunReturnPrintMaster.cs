/*
 * Carries a whole return for printing: batch number, order number and type, and POS and cashier
 * identity. It also holds the return header, its detail lines, stock ledger rows, payments, the
 * point ledger entry and the salesperson bonus rows.
 */
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    public class YunReturnPrintMaster
    {
        public string pcBatchNo { get; set; }
        public string salesNo { get; set; }
        public string orderType { get; set; }
        public string handOverId { get; set; }
        public string posId { get; set; }
        public string posType { get; set; }
        public string cashierId { get; set; }
        public string cashierCode { get; set; }
        public string cashierName { get; set; }
        /// <summary>
        /// Typed as SalesHReturnMaster, so derived values such as oldSalesNo and SellingAmt are
        /// available from the header while printing.
        /// </summary>
        public SalesHReturnMaster posSalesh { get; set; }
        public List<SalesDetailReturnMaser> posSalesdetail { get; set; }
        public List<StockLedgerMaster> posStockledger { get; set; }
        public List<SalesPayMaster> posSalespay { get; set; }
        public PointLedgerReturnMaster posCustpointledger { get; set; }
        public List<SalesManBonusReturnMaster> posSalesmanBonus { get; set; }
        /// <summary>
        /// 退货打印标识
        /// 各单据表打印标识
        /// </summary>
        public string refoundText { get; set; }
    }
}
