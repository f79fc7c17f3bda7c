/*
 * Plain property classes with no behaviour: CloudStkTakeData carries one header with its list of
 * StkdetailListItem lines, and ItemDataSwap pairs an id with an update time.
 */
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// stkdetailList starts null, and the times are strings whose format the class does not fix.
    /// </summary>
    public class CloudStkTakeData
    {
        public string id { get; set; }

        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string stkNo { get; set; }

        public string stkTime { get; set; }
        public string statBeginTime { get; set; }

        public string handlerBy { get; set; }

        public string remark { get; set; }

        public List<StkdetailListItem> stkdetailList { get; set; }
    }

    /// <summary>
    /// Quantities, amounts and prices are all strings, so comparing or summing them needs parsing
    /// first; Tlinq is the only int field.
    /// </summary>
    public class StkdetailListItem
    {
        public int Tlinq { get; set; }
        public string id { get; set; }

        public string stkId { get; set; }

        public string itemId { get; set; }

        public string itemCode { get; set; }

        public string itemName { get; set; }

        public string stkQty { get; set; }

        public string stkAmt { get; set; }

        public string stkAvgPrice { get; set; }

        public string imageQty { get; set; }

        public string purchasePrice { get; set; }

        public string stkRefQty { get; set; }

        public string stkCountQty { get; set; }

        public string itemType { get; set; }

        public string remark { get; set; }

        public string sortNo { get; set; }

        public string unitId { get; set; }

        public string unitName { get; set; }

        public string cateId { get; set; }

        public string cateCode { get; set; }

        public string cateName { get; set; }
        /// <summary>
        /// 总额
        /// </summary>
        public string retailPrice { get; set; }
        /// <summary>
        /// 上次盘点库存件数
        /// </summary>
        public string lastStkQty { get; set; }
        /// <summary>
        /// 损益金额
        /// </summary>
        public string profitAmt { get; set; }
    }

    /// <summary>
    /// The explicit backing fields behave like auto-properties, and both values start null.
    /// </summary>
    public class ItemDataSwap
    {
        private string _id;
        private string _sysupdatetime;
        public string Id { get => _id; set => _id = value; }
        public string SysUpdateTime { get => _sysupdatetime; set => _sysupdatetime = value; }
    }
}
