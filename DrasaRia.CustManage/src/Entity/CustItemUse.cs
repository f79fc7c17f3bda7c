/*
 * Serializable request shapes for item use by a customer. CustItemUse carries the store, the
 * customer, the POS, the handover, the cashier and the customer's entry store, and its useList
 * holds UseList rows naming each record id and quantity to use. CustItemTransfer carries only the
 * store, the customer and the store code.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    [Serializable]
    public class CustItemUse
    {
        public string storeSysCode { get; set; }
        public string storeId { get; set; }
        public string storeName { get; set; }
        public string custId { get; set; }
        public string custCode { get; set; }
        public string custName { get; set; }
        public string posId { get; set; }
        /// <summary>
        /// 交班Id
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        ///  收银员Id
        /// </summary>
        public string cashierId { get; set; }

        /// <summary>
        /// 收银员Code
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }

        /// <summary>
        /// 客户购买商品的录入门店Id
        /// </summary>
        public string custStoreId { get; set; }

        /// <summary>
        /// 客户购买商品的录入门店名称
        /// </summary>
        public string custStoreName { get; set; }

        /// <summary>
        /// 客户购买商品的录入门店编码
        /// </summary>
        public string custStoreSysCode { get; set; }

        /// <summary>
        /// useList has no initializer, so it is null until assigned, and code that iterates it must
        /// handle null.
        /// </summary>
        public List<UseList> useList { get; set; }
    }

    [Serializable]
    public class UseList
    {
        public string storeSysCode { get; set; }
        public string storeId { get; set; }
        public string storeName { get; set; }
        public string id { get; set; }
        /// <summary>
        /// useQty is a string, while CustItemMaster keeps its quantities as decimal, so the value
        /// must be converted when moving between them.
        /// </summary>
        public string useQty { get; set; }
    }

    /// <summary>
    /// Holds only three identifiers, without quantities or a list.
    /// </summary>
    [Serializable]
    public class CustItemTransfer
    {
        public string storeId { get; set; }
        public string custId { get; set; }
        public string storeSysCode { get; set; }
    }

}
