/*
 * Holds one line of a purchase document: the item, its quantities and prices, and descriptive item
 * data for display. Nearly every property simply reads or writes its own backing field, with no
 * validation or derived values, so the object stores exactly what callers set, including null
 * strings. Totals, dates and flags are kept as given and never recomputed from other properties.
 */
namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// Nothing in this class links it to its header; PurchaseId must be set by whoever builds the
    /// line.
    /// </summary>
    public class PurchaseDetailMaster
    {
            /// <summary>
            /// Every property here works like this one: the setter stores the value as given, with
            /// no trimming, null check or change notification.
            /// </summary>
            private string _id;
        /// <summary>
        /// 唯一编码
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
            private string _purchaseid;
        /// <summary>
        /// 进货单ID
        /// </summary>
        public string PurchaseId
        {
            get { return _purchaseid; }
            set { _purchaseid = value; }
        }
            /// <summary>
            /// The field is named for a seller but backs StoreId; there is no property named after
            /// it.
            /// </summary>
            private string _sellerid;
        /// <summary>
        /// 商家ID
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
            private string _storecode;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }
            private string _itemid;
        /// <summary>
        /// 物品ID
        /// </summary>
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
            private string _itemcode;
        /// <summary>
        /// 物品编号
        /// </summary>
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
            /// <summary>
            /// BoxQty and Qty are stored separately, and this class does no conversion between box
            /// counts and unit counts.
            /// </summary>
            private decimal _boxqty;
        /// <summary>
        /// 物品箱数
        /// </summary>
        public decimal BoxQty
        {
            get { return _boxqty; }
            set { _boxqty = value; }
        }
            private decimal _qty;
        /// <summary>
        /// 物品数量
        /// </summary>
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal StkQty { get; set; }
            /// <summary>
            /// FreeQty is kept apart from Qty; nothing here adds the two together.
            /// </summary>
            private decimal _freeqty;
        /// <summary>
        /// 赠送数量
        /// </summary>
        public decimal FreeQty
        {
            get { return _freeqty; }
            set { _freeqty = value; }
        }
            private decimal _price;
        /// <summary>
        /// 进货价
        /// </summary>
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }
            /// <summary>
            /// TTLAmt is stored as given and not computed from Qty, FreeQty or Price. Changing any
            /// of those leaves it unchanged unless the caller updates it too.
            /// </summary>
            private decimal _ttlamt;
        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal TTLAmt
        {
            get { return _ttlamt; }
            set { _ttlamt = value; }
        }
            /// <summary>
            /// Dates are held as text with no parsing or format check. SCDate has its own storage,
            /// separate from ProductionDate further down.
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
            /// IsDelete and IsUpload are plain ints; the class does not limit them to 0 and 1.
            /// </summary>
            private int _isdelete;
        /// <summary>
        /// 是否已经作废
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
            private int _isupload;
        /// <summary>
        /// 记录是否已经上传(收发)
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
            /// <summary>
            /// The audit timestamps and user fields are kept as strings, and no property here fills
            /// them in automatically.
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
            private string _define1;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
            private string _define2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
            /// <summary>
            /// The item data from here on is not linked to ItemId; setting ItemId does not refresh
            /// these values.
            /// </summary>
            private string _itemName;
        /// <summary>
        /// 物品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
            private string _unitName;
        /// <summary>
        /// 物品单位名称
        /// </summary>
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }
            private decimal _retailPrice;
        /// <summary>
        /// 物品零售价格
        /// </summary>
        public decimal RetailPrice
        {
            get  { return _retailPrice; }
            set  { _retailPrice = value; }
        }
        /// <summary>
        /// This backing field is public, so code can read or write it directly as well as through
        /// ItemType, and both routes share the same storage.
        /// </summary>
        public string _itemType;
        /// <summary>
        /// 物品类别
        /// </summary>
        public string ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
            /// <summary>
            /// PurchasePrice is a separate value from Price; neither is copied into the other.
            /// </summary>
            private decimal _purchasePrice;
        /// <summary>
        /// 物品进价
        /// </summary>
        public decimal PurchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }
        /// <summary>
        /// Public like _itemType, so Specification and this field always hold the same value.
        /// </summary>
        public string _specificatione;
        /// <summary>
        /// 物品规格
        /// </summary>
        public string Specification

        {
            get { return _specificatione; }
            set { _specificatione = value; }
        }
        /// <summary>
        /// Public, and it shares its storage with PlaceOrigin.
        /// </summary>
        public string _placeOrigin;
        /// <summary>
        /// 物品产地
        /// </summary>
        public string PlaceOrigin

        {
            get { return _placeOrigin; }
            set { _placeOrigin = value; }
        }
        private decimal _vipPrice1;
        /// <summary>
        /// 物品会员价格
        /// </summary>
        public decimal VipPrice1
        {
            get { return _vipPrice1; }
            set { _vipPrice1 = value; }
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 门店名字
        /// </summary>
        public string StoreName { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName{ get; set; } 

        /// <summary>
        /// Public, and it shares its storage with CateName.
        /// </summary>
        public string _cateName;
        /// <summary>
        /// 商品种类名称
        /// </summary>
        public string CateName
        {
            get { return _cateName; }
            set { _cateName = value; }
        }

        /// <summary>
        /// Held as a string rather than a bool, and the class places no limit on its values.
        /// </summary>
        public string IsMultiPackage { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate{ get; set;}

        /// <summary>
        /// 物品自编号
        /// </summary>
        public string SelfNum{ get; set;}
        /// <summary>
        /// Color and Size follow the same backing-field pattern as the rest of the class.
        /// </summary>
        private string _dcolor;
        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            get { return _dcolor; }
            set { _dcolor = value; }
        }
        private string _dsize;
        /// <summary>
        /// 尺码
        /// </summary>
        public string Size
        {
            get { return _dsize; }
            set { _dsize = value; }
        }

        /// <summary>
        /// 行号
        /// </summary>
        public int SortNo { get; set; }

        /// <summary>
        /// The class never sets this itself; the caller must set it.
        /// </summary>
        public DataState ObjectState { get; set; }
        /// <summary>
        /// spu编码
        /// </summary>
        public string SpuCode { get; set; }
        /// <summary>
        /// 效期天数
        /// </summary>
        public decimal? ValidityDays { get; set; }
    }
}
