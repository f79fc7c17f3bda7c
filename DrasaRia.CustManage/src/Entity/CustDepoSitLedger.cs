/*
 * Plain data record for one line of a deposit ledger. It carries the customer, the item, the
 * quantities before and after a transaction, and the store and salesman involved. Every member is
 * an auto-property with no logic or checks, so all values are whatever the code that fills the
 * record puts in.
 */
using System;

namespace DrasaRia.CustManage.Entity
{
    public class CustDepoSitLedger
    {
        public string id { get; set; }

        /// <summary>
        /// Links the entry to its deposit record by key. Nothing in this class checks that the key
        /// exists or matches the customer and item fields.
        /// </summary>
        public string depositId { get; set; }

        public string transNo { get; set; }

        /// <summary>
        /// 客户主键
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 客户编码
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 客户手机号
        /// </summary>
        public string custPhone { get; set; }


        /// <summary>
        /// The entry has two separate store groups: storeId/storeSysCode/storeName here and
        /// saveStoreId/saveStoreSysCode/saveStoreName below. They are independent properties, so
        /// the two stores may differ.
        /// </summary>
        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string storeName { get; set; }
        public string itemId { get; set; }

        public string itemCode { get; set; }

        public string itemName { get; set; }

        /// <summary>
        /// 寄存商品量
        /// </summary>
        public Decimal depositQty { get; set; }
        /// <summary>
        /// 客户直接提货商品量
        /// </summary>
        public Decimal remainQty { get; set; }
        /// <summary>
        /// 当前卡累计寄存量
        /// </summary>
        public Decimal saveTtlQty { get; set; }
        /// <summary>
        /// 交易前累计寄存量
        /// </summary>
        public Decimal? beforeTtlQty { get; set; }

        /// <summary>
        /// 寄存时间
        /// </summary>
        public string depositTime { get; set; }

        /// <summary>
        /// depositType holds a code and depositTypeName its display text. Neither property sets the
        /// other, so whoever fills the record must keep them in step.
        /// </summary>
        public string depositType { get; set; }

        public string depositTypeName { get; set; }

        public string remark { get; set; }

        public string saveStoreId { get; set; }

        public string saveStoreSysCode { get; set; }

        public string saveStoreName { get; set; }

        public string createdBy { get; set; }

        public string createdByName { get; set; }
        /// <summary>
        /// LineNo is a non-nullable int, so it reads 0 until assigned.
        /// </summary>
        public int LineNo { get; set; }
        public string endDate { get; set; }

        /// <summary>
        /// 是否需要调拨到其他门店 0：不需要，1：需要调拨到其他仓库 2:已完成
        /// </summary>
        public string isSendingStockTurnStock { get; set; }


        /// <summary>
        /// 业务员ID
        /// </summary>
        public string salesManId { get; set; }

        /// <summary>
        /// 业务员编码
        /// </summary>
        public string salesManCode { get; set; }

        /// <summary>
        /// 业务员名称
        /// </summary>
        public string salesManName { get; set; }

        /// <summary>
        /// 可兑换商品主键
        /// </summary>
        public string exchangeItemId { get; set; }
        /// <summary>
        /// 可兑换商品
        /// </summary>
        public string exchangeItemName { get; set; }
    }
}
