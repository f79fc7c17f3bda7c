/*
 * Holds one item line as plain mutable state: quantities, several price tiers, packaging, vendor,
 * batch and return fields that callers fill and read directly. Each public property is either an
 * auto-property or a pass-through to a backing field, so nothing is validated, converted or
 * derived here. Unset decimals read as 0, and unset nullable values and strings read as null. The
 * batch list also starts null, so code that fills or reads an instance must handle those defaults
 * itself.
 */
using System;
using System.Collections.Generic;
namespace DrasaRia.ItemManage.Entity
{
    public class ItemCommealMaster
    {
        #region _属性
        private string _id;
        private string _storeId;
        private string _pitemid;
        private string _itemid;
        private string _itemcode;
        /// <summary>
        /// _olditemqty is nullable but _itemqty is not. An old quantity that was never set reads as
        /// null through OlditemQty, while an unset current quantity reads as 0 through ItemQty, so
        /// comparing the two needs a null check first.
        /// </summary>
        private decimal? _olditemqty;
        private decimal _itemqty;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _itemName;
        /// <summary>
        /// _itemType and the other public fields in this region can be written directly or through
        /// their properties. Both paths share the same storage, so a write to _itemType is seen by
        /// ItemType and the reverse.
        /// </summary>
        public string _itemType;

        //商品类型
        private int _isstock;
        private decimal _retailPrice;
        //商品单价
        private decimal _purchasePrice;
        //进价

        public string _unitName;
        //单位

        public string _packagingCode;
        //包装规格
        public string _packagingId;
        //包装规格Id
        public string _pageStatus;
        public string _pid;

        /// <summary>
        /// _freeQty and _totalAmt have no link to _itemqty or _purchasePrice, and TotalAmt is never
        /// computed here. A line of 3 at 2.50 shows 7.50 only if a caller stores 7.50.
        /// </summary>
        private decimal _freeQty;
        //赠送数量
        private decimal _totalAmt;
        //进价金额


        public string _vendorName;
        //供应商名称
        public string _vendorId;
        //供应商ID
        public Nullable<decimal> _qty;

        public decimal _price;
        //自定义 零售额
        public string _reimType;
        //自定义零售类型

        private int _isMultiPackage;

        public string _vipPrice;
        #endregion

        #region 公共
        /// <summary>
        /// The production date is kept as text, so no date format is enforced. ItemCopyMaster holds
        /// its production date as DateTime?, so moving a value between the two needs an explicit
        /// parse or format.
        /// </summary>
        private string _ProductionDate;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        public string PItemId
        {
            get { return _pitemid; }
            set { _pitemid = value; }
        }
        public string ItemId
        {
            get { return _itemid; } set { _itemid = value; }
        }
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        public Nullable<decimal> OlditemQty
        {
            get { return _olditemqty; }
            set { _olditemqty = value; }
        }
        public decimal ItemQty
        {
            get { return _itemqty; }
            set { _itemqty = value; }
        }
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        public string ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        /// <summary>
        /// 是否库存
        /// </summary>
        public int IsStock
        {
            get { return _isstock; }
            set { _isstock = value; }
        }
        public decimal RetailPrice
        {
            get { return _retailPrice; }
            set { _retailPrice = value; }
        }
        /// <summary>
        /// OrgSalesPrice is nullable, so null means the value was not supplied, whereas an unset
        /// RetailPrice reads as 0.
        /// </summary>
        public Nullable<decimal> OrgSalesPrice { get; set; }
        public decimal PurchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }
        public string PackagingCode
        {
            get { return _packagingCode; }
            set { _packagingCode = value; }
        }

        public string PackagingId
        {
            get { return _packagingId; }
            set { _packagingId = value; }
        }
        /// <summary>
        /// 单据状态
        /// </summary>
        public string PageStatus
        {
            get { return _pageStatus; }
            set { _pageStatus = value; }
        }
        public string Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }
        public decimal FreeQty
        {
            get { return _freeQty; }
            set { _freeQty = value; }
        }
        public decimal TotalAmt
        {
            get { return _totalAmt; }
            set { _totalAmt = value; }
        }

        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; }
        }
        public string VendorId
        {
            get { return _vendorId; }
            set { _vendorId = value; }
        }
        public Nullable<decimal> Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        public decimal Price { get; set; }
        public string ReimType { get; set; }
        public int IsMultiPackage
        {
            get { return _isMultiPackage; }
            set { _isMultiPackage = value; }
        }
        /// <summary>
        /// ObjectState is an auto-property that nothing in this class reads or sets.
        /// </summary>
        public DataState ObjectState { get; set; }
        public string CateName { get; set; }
        public string BrandName { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// sortNo is nullable while Sequence is a plain int that defaults to 0, so an unset sortNo
        /// stays distinguishable from zero.
        /// </summary>
        public Nullable<int> sortNo { get; set; }

        public string SelfNum { get; set; }

        public string vipPrice { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate
        {
            get { return _ProductionDate; }
            set { _ProductionDate = value; }
        }

        /// <summary>
        /// 保质期
        /// </summary>
        public Nullable<decimal> validityDays { get; set; }

        private string _validitydays;

        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string Specification { get; set; }
        public string batchNo { get; set; }
        public string isBatchCtl { get; set; }
        public string orgVipPrice1 { get; set; }
        /// <summary>
        /// lstItemBatch has no initializer and starts null. A caller must assign a
        /// List&lt;ItemBatchMaster&gt; before adding batches, and readers should treat null as
        /// meaning no batches.
        /// </summary>
        public List<ItemBatchMaster> lstItemBatch { get; set; }
        public string itemSource { get; set; }
        public string orgitemSource { get; set; }
        /// <summary>
        /// 拼单数量
        /// </summary>
        public string minPurchNum { get; set; }
        /// <summary>
        /// 商品打印份数
        /// </summary>
        public string copies { get; set; }
        /// <summary>
        /// 采购订单的出库数量
        /// </summary>
        public string outStockQtys { get; set; }

        /// <summary>
        /// purStsUnitName and purStsQty hold values as strings, as do minPurchNum, copies,
        /// outStockQtys and assistUnitRate. Any arithmetic on them needs a parse, and null or
        /// non-numeric text is left for the caller to handle.
        /// </summary>
        public string purStsUnitName { get; set; }

        public string purStsQty { get; set; }
        /// <summary>
        /// 外部编码
        /// </summary>
        public string externCode { get; set; }
        public string VendorCode { get; set; }
        /// <summary>
        /// transPrice, vipPrice2 to vipPrice5 and wholePrice1 to wholePrice5 are non-nullable
        /// decimals, so a missing tier reads as 0 rather than null.
        /// </summary>
        public decimal transPrice { get; set; }
        public decimal vipPrice2 { get; set; }
        public decimal vipPrice3 { get; set; }
        public decimal vipPrice4 { get; set; }
        public decimal vipPrice5 { get; set; }
        public decimal wholePrice1 { get; set; }
        public decimal wholePrice2 { get; set; }
        public decimal wholePrice3 { get; set; }
        public decimal wholePrice4 { get; set; }
        public decimal wholePrice5 { get; set; }
        public string isMultipleOrder { get; set; }
        public string assistUnitRate { get; set; }

        public decimal batchNoCostPrice { get; set; }

        /// <summary>
        /// AllReturnQty, returnQty and returnEdit are free text with no link to ItemQty, so nothing
        /// here stops a return quantity from exceeding the line quantity.
        /// </summary>
        public string AllReturnQty { get; set; }
        public string returnQty { get; set; }
        public string returnEdit { get; set; }
        #endregion
    }
}
