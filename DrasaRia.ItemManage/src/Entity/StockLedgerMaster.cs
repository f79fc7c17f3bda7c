/*
 * Holds one stock-ledger row as a plain data object. Each column noted in the field region is kept
 * in a private field and exposed through a get/set property. Lookup names such as store, unit,
 * category, brand and vendor, the extra prices and the original-item details are auto-properties
 * with no noted field. Only ItemName does work of its own, removing double quotes whenever it is
 * read. There is no constructor logic and no validation, so every value stays null, zero or
 * default until a caller assigns it, and nothing ties values together; Qty, for instance, is never
 * checked against GitQty or freeQty.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 库存明细表
    /// </summary>
    [Serializable]
    public class StockLedgerMaster
    {
        #region 字段
        /// <summary>
        /// Because the class is [Serializable], these private fields are what field-based
        /// serialization writes. The auto-properties below are serialized through their
        /// compiler-made backing fields instead.
        /// </summary>
        private string _id;//Id	VARCHAR(50)	N	Y			
        /// <summary>
        /// This field holds the value of StoreId, not of a separate seller property, so a rename on
        /// either side must keep the pairing in the StoreId accessors.
        /// </summary>
        private string _sellerid;//StoreId	VARCHAR(50)	N	Y		门店号
        private string _transid;//TransId	VARCHAR(50)	N	Y			
        private string _transno;//TransNo	VARCHAR(50)	N	Y			
        /// <summary>
        /// Date and time are kept as separate strings, and the class parses neither. Sorting or
        /// comparing entries in time order therefore depends on the text format the caller writes.
        /// </summary>
        private string _transdate;//TransDate	VARCHAR(10)	N	Y			
        private string _transtime;//TransTime	VARCHAR(10)	N	Y			
        private string _transtype;//TransType	VARCHAR(5)	N	Y		交易类型
        private string _itemid;//ItemId	VARCHAR(50)	N	Y		商品Id
        private string _itemcode;//ItemCode	VARCHAR(20)	N	Y		商品编码
        private string _itemName;//ItemName	VARCHAR(50)	N	Y		商品名称
        /// <summary>
        /// Qty and GitQty are non-nullable decimals, so an unassigned value reads as 0 and cannot
        /// be told apart from a real zero, unlike the nullable freeQty and pQty.
        /// </summary>
        private decimal _qty;//Qty	DECIMAL		Y		交易数量
        private decimal _gitqty;//GitQty	DECIMAL		Y			
        private int _isdelete;//IsDelete	INT		Y			
        private int _isupload;//IsUpload	INT		Y			
        private string _createdtime;//CreatedTime	VARCHAR(19)	N	Y			
        private string _createdby;//CreatedBy
        private string _transItemId;//TransItemId	VARCHAR(50)	N	Y			
        private string _remark;//Remark	VARCHAR(20)	N	Y		交易说明
        private decimal _purchasepricenew;//purchasePriceNew
        private string _storecode;//StoreCode	VARCHAR(10)	N	Y		门店编号
        private string _storesyscode;//storeSysCode	VARCHAR(10)	N	Y		门店系統馬
        /// <summary>
        /// This is nullable, so an absent free quantity stays null rather than becoming 0.
        /// </summary>
        private decimal? _freeqty;//freeQty	DECIMAL		Y			
        #endregion
        #region O/R 属性
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string StoreId
        {
            set { _sellerid = value; }
            get { return _sellerid; }
        }
        public string TransId
        {
            set { _transid = value; }
            get { return _transid; }
        }
        public string TransNo
        {
            set { _transno = value; }
            get { return _transno; }
        }
        public string TransDate
        {
            set { _transdate = value; }
            get { return _transdate; }
        }
        public string TransTime
        {
            set { _transtime = value; }
            get { return _transtime; }
        }
        public string TransType
        {
            set { _transtype = value; }
            get { return _transtype; }
        }
        /// <summary>
        /// This auto-property has no noted column field. It is filled, if at all, by whoever builds
        /// the object, and nothing keeps it in step with TransType.
        /// </summary>
        public string TransTypeName
        {
            get;
            set;
        }
        public string ItemId
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        public string ItemCode
        {
            set { _itemcode = value; }
            get { return _itemcode; }
        }
        /// <summary>
        /// The setter stores the name verbatim, and the getter strips every double quote on each
        /// read. A stored value of A"B"C reads back as ABC, and null or empty is returned as is.
        /// Callers never see quotes, but field-based serialization still saves them because it
        /// reads _itemName directly.
        /// </summary>
        public string ItemName
        {
            set
            {
                _itemName = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_itemName))
                    return _itemName.Replace("\"", "");
                else
                    return _itemName;
            }
        }
        public decimal Qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        public decimal GitQty
        {
            set { _gitqty = value; }
            get { return _gitqty; }
        }
        public int IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public int IsUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        public string CreatedTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        public string TransItemId
        {
            set { _transItemId = value; }
            get { return _transItemId; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// The cost and sales prices are plain decimals, separate from purchasePriceNew, and none
        /// of the three is derived from another here.
        /// </summary>
        public decimal ItemCostPrice
        {
            get;
            set;
        }
        public decimal ItemSalesPrice
        {
            get;
            set;
        }
        public string IsSyn
        {
            get;
            set;
        }
        public DataState ObjectState
        {
            get;
            set;
        }
        public string StoreName
        {
            get;
            set;
        }
        public string UnitName
        {
            get;
            set;
        }
        public string CateName
        {
            get;
            set;
        }
        public string BrandName
        {
            get;
            set;
        }
        public string VendorName
        {
            get;
            set;
        }
        public string LedgerName
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike ItemCostPrice, this price is stored in a private field, so it belongs to the
        /// noted field set and is serialized under that field.
        /// </summary>
        public decimal purchasePriceNew
        {
            set
            {
                _purchasepricenew = value;
            }
            get
            {
                return _purchasepricenew;
            }
        }
        public string Define2
        {
            get;
            set;
        }
        public string SelfNum
        {
            get;
            set;
        }
        public string StoreCode
        {
            set
            {
                _storecode = value;
            }
            get
            {
                return _storecode;
            }
        }
        public string storeSysCode
        {
            set
            {
                _storesyscode = value;
            }
            get
            {
                return _storesyscode;
            }
        }
        public string Status
        {
            set;
            get;
        }
        /// <summary>
        /// 原商品Id
        /// </summary>
        public string pItemId
        {
            get;
            set;
        }
        public string pItemCode
        {
            get;
            set;
        }
        public string pItemName
        {
            get;
            set;
        }
        /// <summary>
        /// Like freeQty and ttlAmt, this is nullable, so a missing original quantity can be told
        /// apart from 0.
        /// </summary>
        public decimal? pQty
        {
            get;
            set;
        }
        public decimal? freeQty
        {
            get
            {
                return _freeqty;
            }
            set
            {
                _freeqty = value;
            }
        }
        public decimal? ttlAmt
        {
            get;
            set;
        }
        public string batchStockId
        {
            get;
            set;
        }
        public string batchStockNo
        {
            get;
            set;
        }
        /// <summary>
        /// SalesAmt is a non-nullable decimal while ttlAmt is nullable, and neither is computed
        /// from Qty or a price here.
        /// </summary>
        public decimal SalesAmt {
            get;
            set;
        }
        /// <summary>
        /// 厂商编码
        /// </summary>
        public string externCode
        {
            get;
            set;
        }
        #endregion
    }
}
