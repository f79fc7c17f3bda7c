/*
 * Property-only classes with no behaviour describe stock-flow records. DoStockFlowMgrMaster is a
 * header that nests lists of stockFlowDetails line items and batchStockInfoList batch rows, and
 * doConfirmStockFlowMaster nests its own list of confirmedReqDetails. The types share no state and
 * need no call order; they link only through their List properties. Most quantities, prices and
 * amounts are strings, so any arithmetic or validation is left to the code that reads them.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
  /// <summary>
  /// stockFlowId and stockflowoptlogId have the same names and types here as on
  /// DoStockFlowMgrMaster.
  /// </summary>
  public class doConfirmStockFlowMaster
  {
    public string stockFlowId { get; set; }
    public string stockflowoptlogId { get; set; }
    public string transStatus { get; set; }
    public string remark { get; set; }
    /// <summary>
    /// The List properties have no initializer, so they are null until assigned and must be checked
    /// before iterating.
    /// </summary>
    public List<confirmedReqDetails> confirmedReqDetails { get; set; }
  }
  public class confirmedReqDetails
  {
    public string detailId { get; set; }
    public string realRsvQty { get; set; }
    public string realFreeQty { get; set; }
    /// <summary>
    /// sortNo is nullable, so an absent order reads as null rather than 0.
    /// </summary>
    public int? sortNo { get; set; }
  }
  public class DoStockFlowMgrMaster
  {
    public string expressCompany { get; set; }
    public string expressCompanyId { get; set; }
    public string expressNo { get; set; }
    public string stockFlowMgrNo { get; set; }
    public string inStoreId { get; set; }
    public string optType { get; set; }
    public string orderType { get; set; }
    public string stockflowoptlogId { get; set; }
    public string outStoreId { get; set; }
    public string prepayAmt { get; set; }
    public string remark { get; set; }
    public List<stockFlowDetails> stockFlowDetails { get; set; }
    public string stockFlowId { get; set; }
    public string transHPriceType { get; set; }
    public string transStatus { get; set; }
    public string ttlAmt { get; set; }
    public string ttlQty { get; set; }
    public string inStoreName { get; set; }
    public string createdByCode { get; set; }
    public List<batchStockInfoList> batchStockInfoList { get; set; }
    public string printNum { get; set; }
  }
  public class stockFlowDetails
  {
    public string itemId { get; set; }  
    public string freeQty { get; set; }
    public string itemCode { get; set; }
    public string realTransQty { get; set; }
    public string remark { get; set; }
    public string salesPrice { get; set; }
    public string orgSalesPrice { get; set; }
    public string totalAmt { get; set; }
    public string transPrice { get; set; }
    public string transQty { get; set; }
    public string unitName { get; set; }
    public string vendorName { get; set; }
    public string vendorId { get; set; }
    public string qty { get; set; }
    /// <summary>
    /// LineNo and PurchasePrice are non-nullable value types, so an unset value reads as 0 rather
    /// than null.
    /// </summary>
    public int LineNo { get; set; }
    public decimal PurchasePrice { get; set; }
    public string productionDate { get; set; }
    /// <summary>
    /// validityDays is a nullable decimal here but a string on batchStockInfoList, so moving a
    /// value between the two needs a conversion.
    /// </summary>
    public decimal? validityDays { get; set; }
    public string vipPrice { get; set; }
    public string itemName { get; set; }
    public int? sortNo { get; set; }
    public string selfNum { get; set; }
    public string vipPrice1 { get; set; }
    public string specification { get; set; }
    public string orgVipPrice1 { get; set; }
    public string retailPriceRate { get; set; }
    public string purStsUnitName { get; set; }
    public string purStsQty { get; set; }
  }
  public class batchStockInfoList
  {
    public string id { get; set; }
    public string batchNo { get; set; }
    public string itemId { get; set; }
    public string itemCode { get; set; }
    public string itemName { get; set; }
    public string productionDate { get; set; }
    public string storeId { get; set; }
    public string storeSysCode { get; set; }
    public string transQty { get; set; }
    public string validityDays { get; set; }
    public string freeQty { get; set; }
    public string curQty { get; set; }
  }
}
