/*
 * Holds one stocktake line: the item, the counted quantity, the system quantity, prices, profit or
 * loss figures and descriptive item data. Each property stores what the caller sets, with no
 * checks or calculations. Nullable decimals mark values that may be missing, while non-nullable
 * ones default to 0.
 */
namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// Nothing in this class links it to a stocktake header; STKId and STKCode must be set by
    /// whoever builds the line.
    /// </summary>
    public class STKDetailMaster
    {
        private string _id;
        /// <summary>
        /// 唯一编码
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The field is named for a seller but backs StoreId.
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
        /// <summary>
        /// Both the header ID and the header number are stored on the line, and nothing here keeps
        /// them in step.
        /// </summary>
        private string _stkid;
        /// <summary>
        /// 盘点单ID
        /// </summary>
        public string STKId
        {
            get { return _stkid; }
            set { _stkid = value; }
        }
        private string _stkcode;
        /// <summary>
        /// 盘点单单号
        /// </summary>
        public string STKCode
        {
            get { return _stkcode; }
            set { _stkcode = value; }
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
        /// 物品编码
        /// </summary>
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        /// <summary>
        /// STKQty cannot be null and starts at 0, so an uncounted line reads the same as a count of
        /// zero.
        /// </summary>
        private decimal _stkqty;
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal STKQty
        {
            get { return _stkqty; }
            set { _stkqty = value; }
        }
        /// <summary>
        /// Nullable, so null means no system quantity was supplied. It is kept apart from a real
        /// value of 0.
        /// </summary>
        private decimal? _imageqty;
        /// <summary>
        /// 系统库存数量
        /// </summary>
        public decimal? ImageQty
        {
            get { return _imageqty; }
            set { _imageqty = value; }
        }
        /// <summary>
        /// RetailPrice and RealRetailPrice are separate values; setting one does not change the
        /// other.
        /// </summary>
        private decimal _retailprice;
        /// <summary>
        /// 盘点零售价
        /// </summary>
        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
               /// <summary>
        /// 实盘零售价
        /// </summary>
       public decimal RealRetailPrice
        {
            // Reads _realRetailPrice, which is declared near the end of the class.
            get { return _realRetailPrice; }
            set { _realRetailPrice = value; }
        }
        private string _remark;
        /// <summary>
        /// 行备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// SortNo only stores a number; the class does not sort anything or check that values are
        /// unique.
        /// </summary>
        private int _sortno;
        /// <summary>
        /// 排序
        /// </summary>
        public int SortNo
        {
            get { return _sortno; }
            set { _sortno = value; }
        }
        /// <summary>
        /// IsDelete is an int flag, and this class does not limit its values.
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
        /// Audit times are kept as unparsed strings, as in the purchase entities.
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
        /// <summary>
        /// Stored as given and not computed from STKQty and ImageQty. With STKQty 8 and ImageQty
        /// 10, this stays null unless a caller sets it.
        /// </summary>
        private decimal? _profitQty;
        /// <summary>
        /// 损益数量
        /// </summary>
        public decimal? ProfitQty
        {
            get { return _profitQty; }
            set { _profitQty = value; }
        }
        /// <summary>
        /// Also stored as given; nothing multiplies ProfitQty by a price here.
        /// </summary>
        private decimal? _profitPrice;
        /// <summary>
        /// 损益金额
        /// </summary>
        public decimal? ProfitPrice
        {
            get { return _profitPrice; }
            set { _profitPrice = value; }
        }
        /// <summary>
        /// Nullable, unlike PurchasePriceAmt just below, which starts at 0; the two values are not
        /// derived from each other.
        /// </summary>
        private decimal? _purchasePrice;
        /// <summary>
        /// 进价
        /// </summary>
        public decimal? PurchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }

        public decimal PurchasePriceAmt { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string CateCode { get; set; }
        /// <summary>
        /// CateName is stored separately from CateCode, and neither is looked up from the other.
        /// </summary>
        public string CateName { get; set; }
        /// <summary>
        /// UnitId and UnitName are kept apart, and nothing checks that they match.
        /// </summary>
        private string _unitId;
        /// <summary>
        /// 单位ID
        /// </summary>
        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }
        
        /// <summary>
        /// 物品自编码
        /// </summary>
        public string SelfNum { get; set; }
        
        /// <summary>
        /// Backing field for RealRetailPrice; it starts at 0.
        /// </summary>
        private decimal _realRetailPrice;

         /// <summary>
         /// The class never sets this itself; the caller must set it.
         /// </summary>
         public DataState ObjectState
         {
             get;
             set;
         }
    }
}
