/*
 * Declares two shapes for card ledger records. posPrecardledgerList is the element type that
 * PerCardBLL fills from the service's JSON through Json.NET. posPrecardledger is a fuller row with
 * audit, version and store fields. Both carry the before, transaction and after amounts plus the
 * gift, returned and used quantities. posPrecardledgerList keeps transTime as a string, while
 * posPrecardledger uses DateTime.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    #region 预付卡消费返回数据
    /// <summary>
    /// 预付卡详细记录实体
    /// </summary>
    public class posPrecardledgerList
    {
        public String id { get; set; }
        public String transId { get; set; }
        /// <summary>
        /// 预付卡ID
        /// </summary>
        public string prepaidId { get; set; }
        public String prepaidNo { get; set; }
        /// <summary>
        /// 预付卡名称
        /// </summary>
        public string prepaidName { get; set; }
        /// <summary>
        /// 实充/实消费金额
        /// </summary>
        public Decimal? salesAmt { get; set; }
        /// <summary>
        /// 交易前余额
        /// </summary>
        public Decimal? ttlBeforeAmt { get; set; }
        public String transType { get; set; }
        /// <summary>
        /// beforeAmt, transAmt and afterAmt are non-nullable, so a member missing from the JSON
        /// leaves 0. salesAmt and ttlBeforeAmt can hold null instead.
        /// </summary>
        public decimal beforeAmt { get; set; }
        public decimal transAmt { get; set; }
        public decimal afterAmt { get; set; }
        public int giftQuantity { get; set; }
        public int returnQuantity { get; set; }
        public int usedQuantity { get; set; }
        /// <summary>
        /// transTime is kept as the text the service sends, with no date parsing.
        /// </summary>
        public string transTime { get; set; }
        public string transClerk { get; set; }
        public decimal balance { get; set; }
        public string useId { get; set; }
        public int count { get; set; }
    }
    #endregion

    #region 预付卡流水表
    public class posPrecardledger
    {
        public String id { get; set; }
        /// <summary>
        /// createTime, lastUpdateTime and transTime are non-nullable DateTime, so an unset value
        /// reads as DateTime.MinValue.
        /// </summary>
        public DateTime createTime { get; set; }
        public String creator { get; set; }
        public DateTime lastUpdateTime { get; set; }
        public String lastUpdator { get; set; }
        public int version { get; set; }
        public String belongDept { get; set; }
        public String belongOrg { get; set; }
        public String prepaidNo { get; set; }
        public String transType { get; set; }
        public decimal beforeAmt { get; set; }
        public decimal transAmt { get; set; }
        public decimal afterAmt { get; set; }
        public int giftQuantity { get; set; }
        public int returnQuantity { get; set; }
        public int usedQuantity { get; set; }
        public DateTime transTime { get; set; }
        public String transClerk { get; set; }
        public String storeId { get; set; }
        public decimal balance { get; set; }
        public String storeName { get; set; }
        public String storeNo { get; set; }
        public String prepaidId { get; set; }
    }
    #endregion
}
