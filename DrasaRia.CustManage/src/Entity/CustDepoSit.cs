using System;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// Stored goods held for a customer, with running totals for what was deposited and what was
    /// picked up.
    /// </summary>
    public class CustDepoSit
    {
        public string id { get; set; }

        public string storeId { get; set; }
        /// <summary>
        /// 品牌编码
        /// </summary>
        public string storeSysCode { get; set; }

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
        /// 手机号
        /// </summary>
        public string custPhone { get; set; }
        /// <summary>
        /// 商品主键
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemCateName { get; set; }
        /// <summary>
        /// 总寄存量
        /// </summary>
        public Decimal saveTtlQty { get; set; }

        /// <summary>
        /// 总提货量
        /// </summary>
        public Decimal pickUpTtlQty { get; set; }

        /// <summary>
        ///  备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 寄存日期
        /// </summary>
        public string depositDate { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 操作人主键
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        public string createdByName { get; set; }

        public string storeName { get; set; }
        /// <summary>
        /// ReturnQty is a string while the other quantities are decimals; parse before comparing.
        /// </summary>
        public string ReturnQty { get; set; }


        /// <summary>
        /// remainQty is a separate field and is not computed here from saveTtlQty minus
        /// pickUpTtlQty, so callers must keep it consistent.
        /// </summary>
        public decimal remainQty { get; set; }
        public string endDate { get; set; }
        public int LineNo { get; set; }

        //可兑换方式
        public string Exchangeshopping { get; set; }

        //可兑换商品ID
        public string ExchangeshoppingItemId { get; set; }

        //可兑换商品
        public string ExchangeshoppingItemName { get; set; }

        //零售价
        public string retailPrice { get; set; }

    }
}
