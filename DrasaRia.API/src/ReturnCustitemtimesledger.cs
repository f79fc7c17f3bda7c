/*
 * Holds a row of a customer's times-card ledger along with its per-group detail lines. The two
 * display properties turn the stored counts into text. They switch to a fixed unlimited label
 * whenever the nolimittimes flag is "1", so a binding that shows them never displays a bare count
 * for an unlimited card. The group detail rows keep every value, counts included, as strings.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnCustitemtimesledger
    {
        public string id { set; get; }
        public string LineNo { set; get; }/* 行号*/
        public string timesType { set; get; }/* 类型*/
        public string timesTypeName { set; get; }/*类型名称*/
        public string createdTime { set; get; } /*日期*/
        public string custName { set; get; }/* 客户名称 */
        public string itemTimesName { set; get; }/*项目次卡名称 */
        public string itemName { set; get; } /*项目*/

        /// <summary>
        /// Public backing field read by both *Name getters below; the nolimittimes property only
        /// stores and returns it, so writing either one has the same effect.
        /// </summary>
        public string _nolimittimes;
        public string nolimittimes { set { _nolimittimes = value; } get { return _nolimittimes; } }/*是否不限制次数*/
        public int beforeTimesQty { set; get; }/* 原次数*/
        /// <summary>
        /// The comparison is case-insensitive and null-guarded: nolimittimes "1" yields the
        /// unlimited label, while null, "0" or " 1" yields beforeTimesQty as text, for example "5".
        /// </summary>
        public string beforeTimesQtyName { get { if (_nolimittimes != null && string.Compare(_nolimittimes, "1", true) == 0) return "无限次数"; else return beforeTimesQty.ToString(); } }/*原次数*/
        public int useTimesQty { set; get; } /*修改次数*/
        /// <summary>
        /// Applies the same rule as beforeTimesQtyName, but to useTimesQty.
        /// </summary>
        public string useTimesQtyName { get { if (_nolimittimes != null && string.Compare(_nolimittimes, "1", true) == 0) return "无限次数"; else return useTimesQty.ToString(); } } /*修改次数*/
        public decimal payAmt { set; get; }/* 金额 */
        public List<custitemtimesGroupLedgers> custitemtimesGroupLedgers { set; get; }
    }
    public class custitemtimesGroupLedgers
    {
        public string id { set; get; }
        public string storeId { set; get; }
        public string custId { set; get; }
        public string posId { set; get; }
        public string refLedgerId { set; get; }
        public string custItemTimestId { set; get; }
        public string itemTimesGroupId { set; get; }
        public string timesCode { set; get; }
        public string timesType { set; get; }
        public string usedDate { set; get; }
        public string beforeTimesQty { set; get; }
        public string useTimesQty { set; get; }
        public string isDelete { set; get; }
        public string createdTime { set; get; }
        public string createdBy { set; get; }
        public string createdByAccount { set; get; }
        public string orderNo { set; get; }
        public string timesGroupType { set; get; }
        public string sysUpdateTime { set; get; }
        public string perUseTimesQty { set; get; }
        public string itemId { set; get; }
        public string itemName { set; get; }
        public string itemCode { set; get; }
        public string nolimittimes { set; get; }
    }
}
