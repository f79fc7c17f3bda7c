/*
 * Holds one item line of a loss-adjustment document as a mutable record with no validation, linked
 * to its header through StockAdjId. Quantities and the loss amount are nullable decimals, so an
 * unset value stays null rather than 0. PurchasePrice, VipPrice1 and RetailPrice are plain
 * decimals that default to 0. LossAmt is stored rather than computed from Qty and a price, and the
 * header's TTLLossAmt is not updated from it here.
 */
using System;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 报损调整单明细表
    /// </summary>
    [Serializable]
    public class StockAdjItemMaster
    {
        /// <summary>
        /// Lowercase 'id' matches StockAdjHMaster, so name-based mapping must use that casing.
        /// </summary>
        private string _id;
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Reference to the owning StockAdjHMaster; the class does not check that the header
        /// exists.
        /// </summary>
        private string _stockAdjid;
        /// <summary>
        /// 报损调整单编号
        /// </summary>
        public string StockAdjId
        {
            get { return _stockAdjid; }
            set { _stockAdjid = value; }
        }

        private string _sellerid;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        private string _storecode;
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        private string _itemid;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        private string _itemcode;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        /// <summary>
        /// Nullable, so readers of Qty must handle null; for example, Qty.GetValueOrDefault()
        /// yields 0 for a line with no quantity.
        /// </summary>
        private decimal? _qty;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        /// <summary>
        /// Earlier quantity kept next to Qty. Both are nullable, so comparing them needs a null
        /// check: for decimal?, null == 0 evaluates to false.
        /// </summary>
        private decimal? _oldQty;
        /// <summary>
        /// 原订购量
        /// </summary>
        public decimal? OldQty
        {
            get { return _oldQty; }
            set { _oldQty = value; }
        }

        private int _isdelete;
        /// <summary>
        /// 是否已删除 0:未删除 1:已删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        private int _isupload;
        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        private string _createdby;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        private string _lastupdatetime;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        private string _lastupdateby;
        /// <summary>
        /// 最后更新人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        private string _itemName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        /// <summary>
        /// Non-nullable, so an unset purchase price reads as 0.
        /// </summary>
        private decimal _purchasePrice;
        /// <summary>
        /// 采购价
        /// </summary>
        public decimal PurchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }

        /// <summary>
        /// Nullable and independent of Qty and PurchasePrice: for Qty 4 at 2.50, a loss of 10.00
        /// only appears if a caller sets it.
        /// </summary>
        private decimal? _lossAmt;
        /// <summary>
        /// 损耗金额
        /// </summary>
        public decimal? LossAmt
        {
            get { return _lossAmt; }
            set { _lossAmt = value; }
        }

        /// <summary>
        /// Price with no doc comment, held as a plain decimal that defaults to 0.
        /// </summary>
        private decimal _vipPrice1;
        public decimal VipPrice1
        { 
            get { return _vipPrice1; }
            set { _vipPrice1 = value; }
        }

        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string SelfNum { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice { get; set; }
        /// <summary>
        /// 类别名称
        /// </summary>
        public string CateName { get; set; }

    }
}
