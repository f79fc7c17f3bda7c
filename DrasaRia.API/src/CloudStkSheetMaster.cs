/*
 * Data classes for a stock-take count sheet: CloudStkSheetMaster is the sheet header, and each
 * stkSheetdetails is one counted line held in its list. There is no logic, and quantity fields mix
 * types.
 */
using System.Collections.Generic;
using DrasaRia.ResultModel;
namespace DrasaRia.API
{
    public class CloudStkSheetMaster
    {
        public string id { get; set; }
        public string stkId { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string stkSheetNo { get; set; }
        public string stkRemark { get; set; }
        public string stkStaffName { get; set; }
        public string stkSheethStatus { get; set; }
        public List<stkSheetdetails> stkSheetdetails { get; set; }
    }

    public class stkSheetdetails
    { 
        public string id { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        /// <summary>
        /// countQty is a non-nullable decimal and reads 0 when unset. thisQty, profitQty and
        /// itemqty below are nullable, so null stays distinct from zero, while stkRefQty and
        /// stkCountQty are strings.
        /// </summary>
        public decimal countQty { get; set; }
        public string stkItemId { get; set; }
        public string stkItemCode { get; set; }
        public string stkRefQty { get; set; }
        public string stkCountQty { get; set; }
        public string isDelete { get; set; }
        /// <summary>
        /// Prices are strings here, and these fields use leading capitals, unlike most of the
        /// class.
        /// </summary>
        public string PurchasePrice { get; set; }
        public string RetailPrice { get; set; }
        public string ItemType { get; set; }
        public string selfNum { get; set; }
        public int Seq { get; set; }
        public string CateCode { get; set; }
        public string CateName { get; set; }
        public string UnitName { get; set; }
        public decimal? thisQty { get; set; }
        public decimal? profitQty { get; set; }
        public string optType { get; set; }
        public decimal? itemqty { get; set; }
        public string MeasureFlag { get; set; }
    }
}
