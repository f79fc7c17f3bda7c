/*
 * Data shapes for store activities. payactivityItem ties an item code to a pay channel and pay
 * code for a store. CustreChargeAct describes a member recharge activity with its recharge and
 * gift values, its date range and several settings held as text.
 */
namespace DrasaRia.API
{
    public class payactivityItem
    {
        public string id { get; set; }
        public string ItemCode { get; set; }
        public string payChannel { get; set; }
        public string PayCode { get; set; }
        public string StoreId { get; set; }
    }
    
    public class CustreChargeAct
    {
        public string Id {get; set;}
        public string RechangeName {get; set;}
        public string CustGradeId {get; set;}
        public string RechageItem {get; set;}
        /// <summary>
        /// The nullable decimals and ints let a missing value stay null instead of reading as 0, so
        /// callers must handle null before doing arithmetic.
        /// </summary>
        public decimal? RechageValue { get; set; }
        public string FreeItem {get; set;}
        public decimal? FreeValue { get; set; }
        public int? RechargeNum { get; set; }
        public string ActStartDate {get; set;}
        public string ActEndDate {get; set;}
        public string StoreId {get; set;}
        public string CreatedTime {get; set;}
        public string CreatedBy { get; set; }
        public string freeItem2 { get; set; }
        public decimal? FreeValue2 { get; set; }
        /// <summary>
        /// The properties ending in Json hold text as received, and this class does not parse them.
        /// </summary>
        public string shoppingCardJson { get; set; }
        public string storeRegion { get; set; }
        public string remark { get; set; }
        public string upgradeGradeId { get; set; }
        public string couponJson { get; set; }
        public string balanceJson { get; set; }
        public string rechargeBalanceJson { get; set; }
        public string itemtimesJson { get; set; }
        public string isDelete { get; set; }
        public int? transType { get; set; }
        public int? returnValueByRate { get; set; }
        /// <summary>
        /// 排除支付项
        /// </summary>
        public string excludePay { get; set; }
    }
}
