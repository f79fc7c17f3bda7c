/*
 * Shapes a stocktake sheet for printing: a header number and staff name plus detail lines. Every
 * quantity in a line is a string, so figures print as given and must be parsed for any arithmetic.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStkSheetHPrint
    {
        public string stkSheetNo { get; set; }//盘点单据编号
        public string stkStaffName { get; set; }//盘点人
        public List<PrintStkSheetDetail> printStkSheetDetail { get; set; }//打印盘点单明细
    }
    public class PrintStkSheetDetail
    {
        public string itemCode { get; set; }//商品编号
        public string itemName { get; set; }//商品名称
        public string unitName { get; set; }//单位名称
        public string thisQty { get; set; }//账面量
        public string countQty { get; set; }//盘点量
        public string profitQty { get; set; }//盈亏量
    }
}
