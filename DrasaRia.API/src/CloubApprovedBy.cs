/*
 * Plain data classes with public get/set properties and no logic. They hold an approver record
 * with its stock-take result list, an approver-to-store record, and a production request with a
 * list of formula line rows. Identifiers and flags are strings. FormulahMaster keeps price,
 * quantity and total as decimals and its position as an int.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 审核人员 和 盘点 请求的数据
    /// </summary>
    public class CloubApporver
    {
        public string id { get; set; }
        public string storeSysCode { get; set; }
        public string approvedBy { get; set; }
        public string approvedByName { get; set; }
        public string isLossZero { get; set; }
        public string isGreater { get; set; }
        /// <summary>
        /// Left null unless the caller assigns it.
        /// </summary>
        public List<StkResult> posStkresults { get; set; }
    }
    public class CloubApproverMaster
    {
        public string id { get; set; }
        public string storeSysCode { get; set; }
        public string storeName { get; set; }
    }
    public class CloubProductionRequestMaster
    {
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string transNo { get; set; }
        public string transDate { get; set; }
        public string handleBy { get; set; }
        public string remark { get; set; }
        public string docStatus { get; set; }
        public string formulaType { get; set; }
        /// <summary>
        /// The class never creates this list, so it stays null until assigned.
        /// </summary>
        public List<FormulahMaster> posFormulahList { get; set; }
    }
    /// <summary>
    /// 对应的表头
    /// </summary>
    public class FormulahMaster
    {
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public int sortNo { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string specs { get; set; }
        public string unitName { get; set; }
        public decimal retailPrice { get; set; }
        public decimal itemQty { get; set; }
        public string remark { get; set; }
        public decimal total { get; set; }
    }
}
