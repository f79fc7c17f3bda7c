/*
 * Holds one line of a stock in/out document as a plain mutable record. Each public property reads
 * and writes its own private field with no checks, conversion or defaults beyond the type's zero
 * or null. A line points at its header through STKOutInId and carries current figures (Qty, Price,
 * TTLAmt) beside earlier ones (OldQty, Oldprice); nothing here computes one from another. Dates
 * and timestamps are strings in whatever format callers supply, and the Serializable attribute
 * lets field-based serializers copy the private state.
 */
using System;
using System.Web;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 出入库单明细表
    /// </summary>
    [Serializable]
    public class STKOutInDetailMaster
    {
        /// <summary>
        /// As a string key it accepts null or empty values, and uniqueness is not checked in this
        /// class.
        /// </summary>
        private string _id;
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Reference to the owning in/out document; the class does not check that such a header
        /// exists.
        /// </summary>
        private string _stkoutinid;
        /// <summary>
        /// 出入库单号
        /// </summary>
        public string STKOutInId
        {
            get { return _stkoutinid; }
            set { _stkoutinid = value; }
        }

        /// <summary>
        /// The field is named _sellerid but exposed as StoreId, so field-based serializers record
        /// _sellerid while XML and other property-based mapping see StoreId.
        /// </summary>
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
        /// Box count is decimal, so fractional boxes can be stored, and no relation to Qty is
        /// enforced.
        /// </summary>
        private decimal _boxqty;
        /// <summary>
        /// 箱数
        /// </summary>
        public decimal BoxQty
        {
            get { return _boxqty; }
            set { _boxqty = value; }
        }

        /// <summary>
        /// Qty, Price and TTLAmt are stored independently, so setting Qty or Price leaves TTLAmt
        /// unchanged. For example, Qty 3 at Price 2.50 only shows TTLAmt 7.50 if a caller sets it
        /// explicitly.
        /// </summary>
        private decimal _qty;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        private decimal _price;
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// Together with Oldprice, this keeps a second quantity/price pair beside Qty and Price. As
        /// a non-nullable decimal it reads 0 when never set, which looks the same as a real zero.
        /// </summary>
        private decimal _oldQty;
        /// <summary>
        /// 原数量
        /// </summary>
        public decimal OldQty
        {
            get { return _oldQty; }
            set { _oldQty = value; }
        }

        private decimal _Oldprice;
        /// <summary>
        /// 原价
        /// </summary>
        public decimal Oldprice
        {
            get { return _Oldprice; }
            set { _Oldprice = value; }
        }

        private decimal _ttlamt;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal TTLAmt
        {
            get { return _ttlamt; }
            set { _ttlamt = value; }
        }

        /// <summary>
        /// Production date is kept as a string, so no date parsing or validation happens on
        /// assignment.
        /// </summary>
        private string _scdate;
        /// <summary>
        /// 生产日期
        /// </summary>
        public string SCDate
        {
            get { return _scdate; }
            set { _scdate = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// Soft-delete flag stored as an int: its doc gives 0 for not deleted and 1 for deleted,
        /// but any other int is accepted unchanged.
        /// </summary>
        private int _isdelete;
        /// <summary>
        /// 是否已删除 0:未删除 1:已删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// Upload flag as an int; this class attaches no meaning to particular values.
        /// </summary>
        private int _isupload;
        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// Audit times are strings, so sorting or comparing them depends on the format the writer
        /// used.
        /// </summary>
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

        /// <summary>
        /// Define1 and Define2 are free-form extension slots with no fixed meaning in this class.
        /// </summary>
        private string _define1;
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }

        private string _define2;
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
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
        /// Display unit name with no doc comment; like ItemName it is stored on the line rather
        /// than looked up.
        /// </summary>
        private string _unitName;
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }

        private decimal _retailPrice;
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice
        {
            get { return _retailPrice; }
            set { _retailPrice = value; }
        }

        /// <summary>
        /// The item type code is a string, with '1' for ordinary goods and '2' for return boxes per
        /// its doc. Comparisons have to use those string values, not ints.
        /// </summary>
        private string _itemType;
        /// <summary>
        /// 商品类别代码1：普通商品2：还盒
        /// </summary>
        public string ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        /// <summary>
        /// Original purchase price is kept apart from Price and RetailPrice, and none of the three
        /// is derived from another here.
        /// </summary>
        private decimal _orgPurchsePrice;
        /// <summary>
        /// 原始采购价
        /// </summary>
        public decimal OrgPurchsePrice
        {
            get { return _orgPurchsePrice; }
            set { _orgPurchsePrice = value; }
        }

        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
