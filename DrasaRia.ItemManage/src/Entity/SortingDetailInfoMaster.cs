/*
 * Carries one order detail line as plain serializable properties with no logic, covering order,
 * customer, route, item, quantity, picking and print data. Most quantities come in pairs, a
 * nullable decimal plus a string such as orderQty and orderQtyStr, and the two are set
 * independently. Dates and times are all strings. Several fields share names with
 * SortingRecordMaster but differ in type, so copying between the two needs explicit conversion.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingDetailInfoMaster
    {
        public string orderNo { get; set; }

        public string custCode { get; set; }

        public string custId { get; set; }

        public string custName { get; set; }

        public string salesId { get; set; }

        public string salesDate { get; set; }

        public string deliverDate { get; set; }

        public string routeCode { get; set; }

        public string routeName { get; set; }

        public string positionCode { get; set; }

        public string itemCode { get; set; }

        public string itemId { get; set; }

        public string itemName { get; set; }

        public decimal? orderQty { get; set; }

        /// <summary>
        /// Nothing derives this from orderQty, so whoever fills the object must keep both in step.
        /// The same holds for outQtyStr, salesQtyStr and orgOrderQtyStr.
        /// </summary>
        public string orderQtyStr { get; set; }

        public string orderStatus { get; set; }

        public string orderStatusName { get; set; }

        public decimal? outQty { get; set; }

        public string outQtyStr { get; set; }

        public string outStatus { get; set; }

        public string outStatusName { get; set; }

        /// <summary>
        /// This is a string here but a nullable decimal in SortingRecordMaster, so it must be
        /// parsed when copied across.
        /// </summary>
        public string stockQty { get; set; }

        public string unitQtyStr { get; set; }

        public decimal? salesQty { get; set; }

        public string salesQtyStr { get; set; }

        /// <summary>
        /// These are nullable decimals here, whereas SortingRecordMaster stores spLableSackQty and
        /// spLablePiecesQty as strings.
        /// </summary>
        public decimal? spLableSackQty { get; set; }

        public decimal? spLablePiecesQty { get; set; }

        public decimal? changeBigOutQty { get; set; }

        public string freeQty { get; set; }

        public string freeQtyStr { get; set; }

        public string dhQty { get; set; }

        public string dhQtyStr { get; set; }

        public string updateTime { get; set; }

        public string sysUpdateTime { get; set; }

        public string unitName { get; set; }

        public string itemUnitName { get; set; }

        public string measureFlag { get; set; }

        public decimal? purUnitRate { get; set; }

        public string purUnitRateName { get; set; }

        public string minPgItemId { get; set; }

        public string pickOrder { get; set; }

        public string pickupSeqNo { get; set; }

        public string remark { get; set; }

        public string picker1 { get; set; }

        public string pickerId { get; set; }

        public string custAddress { get; set; }

        public string custPhone { get; set; }

        public string daySerialNum { get; set; }

        public string daySerialNumStr { get; set; }

        public string pyCode { get; set; }

        /// <summary>
        /// This is a nullable int here but a string in SortingRecordMaster; null means unset.
        /// </summary>
        public int? sortNo { get; set; }

        public string sortStatus { get; set; }

        public string storeId { get; set; }

        public string storeName { get; set; }

        public string cateCode { get; set; }

        public string cateName { get; set; }        //部类名称

        public string specName { get; set; }

        public string topCategoryCode { get; set; }

        public string topCategoryName { get; set; }

        public string printJson { get; set; }

        public string allowMoreSorting { get; set; }    //是否允许加拣

        public string createTime { get; set; }

        public string id { get; set; }          //明细ID

        public decimal? orgOrderQty { get; set; }
        public string orgOrderQtyStr { get; set; }

        /// <summary>
        /// A plain bool, so it is false unless set, unlike the string flag allowMoreSorting.
        /// </summary>
        public bool IsOpenTouchWeight { get; set; } //已开启触摸电子称验收
    }
}
