/*
 * Bundles the post-sale side effects returned together: salesperson commission lines, customer
 * point ledger lines, two payment line lists with identical shapes, and an optional refund amount.
 * Each list is a separate property, so a caller reads each one independently, and any list not
 * supplied stays null. salesPayGWK and salesPayYHJ share every field but are distinct types with
 * no common base, so code written for one does not accept the other.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnPointBounsInfo
    {
        /// <summary>
        /// 导购员提成列表
        /// </summary>
        public List<salesmanBonus> posSalesmanBonusList { set; get; }
        /// <summary>
        /// 会员积分列表
        /// </summary>
        public List<custpointledger> posCustpointledgerList { set; get; }
        public List<salesPayGWK> posSalesPayGWKList { set; get; }
        public List<salesPayYHJ> posSalesPayYHJList { set; get; }
        /// <summary>
        /// Nullable so that an absent refund amount stays null instead of reading as 0; check
        /// HasValue before using it.
        /// </summary>
        public Nullable<decimal> returnPayAmt { set; get; }
    }
    /// <summary>
    /// One commission line: the sale it came from (transId, transCode, transDetailId), the item,
    /// the amounts and the commission result.
    /// </summary>
    public class salesmanBonus
    {
        public string id { set; get; }

        public string storeId { set; get; }

        public string itemId { set; get; }

        public string itemName { set; get; }

        public string transType { set; get; }

        /// <summary>
        /// Amounts are decimal; nothing in this class derives deductAmt or gainAmt from the other
        /// figures, so they are used exactly as received.
        /// </summary>
        public decimal retailAmt { set; get; }

        public decimal realSalesAmt { set; get; }

        public decimal deductAmt { set; get; }

        public string deductType { set; get; }

        public decimal deductValue { set; get; }

        public string transId { set; get; }

        public string transCode { set; get; }

        public string transDate { set; get; }

        public decimal gainAmt { set; get; }

        public decimal salesQty { set; get; }

        public string salesmanId { set; get; }

        public string salesmanCode { set; get; }

        public string salesmanName { set; get; }

        public int isDelete { set; get; }

        public string deductFormula { set; get; }

        public string deductTypeName { set; get; }

        public string transDetailId { set; get; }

        public string remark { set; get; }

        public string storeSysCode { set; get; }
        /// <summary>
        /// 业绩
        /// </summary>
        public Nullable<decimal> performanceAmt { set; get; }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string categoryName { set; get; }
        /// <summary>
        /// 商品品牌名称
        /// </summary>
        public string brandName { set; get; }
        /// <summary>
        /// 商品分类编码
        /// </summary>
        public string categoryCode { set; get; }
        /// <summary>
        /// 商品分类id
        /// </summary>
        public string categoryId { set; get; }

    }
    /// <summary>
    /// One customer point ledger entry tied to a transaction; pointValue is decimal, so fractional
    /// points can be represented.
    /// </summary>
    public class custpointledger
    {
        public string id { set; get; }

        public string storeId { set; get; }

        public string storeCode { set; get; }

        public string transId { set; get; }

        public string transCode { set; get; }

        public string transDate { set; get; }

        public decimal pointValue { set; get; }

        public string custId { set; get; }

        public string custCode { set; get; }

        public string custName { set; get; }

        public string pointType { set; get; }

        /// <summary>
        /// isUpload and isDelete are int flags, and their values are not checked anywhere in this
        /// class.
        /// </summary>
        public int isUpload { set; get; }

        public int isDelete { set; get; }

        public string createdTime { set; get; }

        public string createdBy { set; get; }

        public string define1 { set; get; }

        public string define2 { set; get; }
        public string PointTypeName { set; get; }
        public string StoreName { set; get; }

        public string storeSysCode { set; get; }


    }
    /// <summary>
    /// One payment line of a sale: the sales id and number, line number, payment method and amount,
    /// terminal, and cashier.
    /// </summary>
    public class salesPayGWK
    {
        public string id { set; get; }

        public string storeId { set; get; }

        public string storeCode { set; get; }

        public string salesId { set; get; }

        public string salesNo { set; get; }

        /// <summary>
        /// lineNo is an int and payAmt is the only decimal; every other field is text.
        /// </summary>
        public int lineNo { set; get; }

        public string payId { set; get; }

        public string payCode { set; get; }

        public string payName { set; get; }

        public decimal payAmt { set; get; }

        public string pOSId { set; get; }

        public string payDate { set; get; }



        public string createdTime { set; get; }

        public string createdBy { set; get; }

        public string payTransId { set; get; }

        public string lklRemark { set; get; }

        public string salesType { set; get; }

        public string storeName { set; get; }

        public string remark { set; get; }

        public string handoverId { set; get; }

        public string define1 { set; get; }

        public string define2 { set; get; }
        public string salesTypeName { set; get; }

        public string cashierId { set; get; }

        public string cashierCode { set; get; }

        public string cashierName { set; get; }

        public string storeSysCode { set; get; }
    }
    /// <summary>
    /// Has the same fields as salesPayGWK but is a separate type, so a change to one is not
    /// reflected in the other.
    /// </summary>
    public class salesPayYHJ
    {
        public string id { set; get; }

        public string storeId { set; get; }

        public string storeCode { set; get; }

        public string salesId { set; get; }

        public string salesNo { set; get; }

        public int lineNo { set; get; }

        public string payId { set; get; }

        public string payCode { set; get; }

        public string payName { set; get; }

        public decimal payAmt { set; get; }

        public string pOSId { set; get; }

        public string payDate { set; get; }



        public string createdTime { set; get; }

        public string createdBy { set; get; }

        public string payTransId { set; get; }

        public string lklRemark { set; get; }

        public string salesType { set; get; }

        public string storeName { set; get; }

        public string remark { set; get; }

        public string handoverId { set; get; }

        public string define1 { set; get; }

        public string define2 { set; get; }
        public string salesTypeName { set; get; }

        public string cashierId { set; get; }

        public string cashierCode { set; get; }

        public string cashierName { set; get; }

        public string storeSysCode { set; get; }
    }
}
