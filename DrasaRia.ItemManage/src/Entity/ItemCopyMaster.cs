/*
 * Carries one item record as mutable state: codes and names, unit, category and brand links,
 * purchase, retail, minimum, VIP and wholesale prices, stock limits, status flags and audit
 * fields. Most properties pass straight through to a private field. Type, ItemStatus and
 * MeasureFlagName are read-only views that turn stored codes into Chinese display text each time
 * they are read. Nothing is validated on set, so those views reflect whatever was stored last.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    public class ItemCopyMaster
    {
        #region _小N 属性
        private string _id;
        private string _sellerid;
        private string _itemcode;
        private string _itemname;
        private string _fullname;
        private string _pycode;
        private string _specification;
        private string _unitid;
        private string _unitname;
        private string _placeorigin;
        private string _categoryid;
        private string _brandid;
        private decimal _purchaseprice;
        private decimal _retailprice;
        private decimal _minprice;
        private decimal _vipprice1;
        private decimal _vipprice2;
        private decimal _vipprice3;
        private decimal _vipprice4;
        private decimal _vipprice5;
        private string _isdiscount;
        private string _itemtype;
        /// <summary>
        /// _packfactor, _deductvalue and _validitydays default to 0 rather than null, so an unset
        /// value can't be told apart from a stored zero.
        /// </summary>
        private decimal _packfactor;
        private string _deducttype;
        private decimal _deductvalue;
        private decimal _validitydays;
        private string _status;
        private string _iscolorsize;
        private string _firstword;
        private string _remark;
        private int _isstock;
        private string _measureflag;
        private string _imagename;
        private string _imagepath;
        /// <summary>
        /// _productiondate is a nullable DateTime, unlike the string production date on
        /// ItemCommealMaster, so copying between the two needs formatting or parsing.
        /// </summary>
        private DateTime? _productiondate;
        private string _ispoint;
        private int _pointvalue;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private decimal _initstock;
        /// <summary>
        /// _minstock, _maxstock and _qty are nullable, so an absent limit or count stays null,
        /// while _initstock falls back to 0.
        /// </summary>
        private decimal? _minstock;
        private decimal? _maxstock;
        private decimal? _qty;
        /// <summary>
        /// _cateName and _oldItemCode are public, so code can set them directly or through CateName
        /// and OldItemCode. Both paths share the same storage.
        /// </summary>
        public string _cateName;
        private string _vendorid;
        private string _define1;
        private string _define2;
        private string _define3;
        private string _define4;
        private int _isSys;
        private int _isMultiPackage;
        public string _oldItemCode;
        private decimal _wholeprice1;

        private string _dcolor;
        private string _dsize;
        #endregion

        #region _大N 属性
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// StoreId reads and writes _sellerid. There is no separate store field, so the two names
        /// always hold the same value.
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }
        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }
        public string PYCode
        {
            get { return _pycode; }
            set { _pycode = value; }
        }
        public string Specification
        {
            get { return _specification; }
            set { _specification = value; }
        }
        public string UnitId
        {
            get { return _unitid; }
            set { _unitid = value; }
        }
        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }
        public string PlaceOrigin
        {
            get { return _placeorigin; }
            set { _placeorigin = value; }
        }
        public string CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }
        public string BrandId
        {
            get { return _brandid; }
            set { _brandid = value; }
        }
        public decimal PurchasePrice
        {
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }
        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        public decimal MinPrice
        {
            get { return _minprice; }
            set { _minprice = value; }
        }
        /// <summary>
        /// VipPrice1 to VipPrice5 are non-nullable, so a tier that was never set reads as 0, unlike
        /// the nullable higher wholesale tiers further down.
        /// </summary>
        public decimal VipPrice1
        {
            get { return _vipprice1; }
            set { _vipprice1 = value; }
        }
        public decimal VipPrice2
        {
            get { return _vipprice2; }
            set { _vipprice2 = value; }
        }
        public decimal VipPrice3
        {
            get { return _vipprice3; }
            set { _vipprice3 = value; }
        }
        public decimal VipPrice4
        {
            get { return _vipprice4; }
            set { _vipprice4 = value; }
        }
        public decimal VipPrice5
        {
            get { return _vipprice5; }
            set { _vipprice5 = value; }
        }
        public string IsDiscount
        {
            get { return _isdiscount; }
            set { _isdiscount = value; }
        }
        public string ItemType
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }
        /// <summary>
        /// Type maps the item-type code to display text after upper-casing it. "N" gives 普通商品
        /// (ordinary item), "G" gives 组合商品 (combined item) and "P" gives 包装商品 (packaged item). Any
        /// other value, such as "s" or "", falls through to 服务 (service). For example, "g" becomes
        /// "G" and returns 组合商品. ItemType must be set first, because ToUpper on a null string
        /// throws NullReferenceException.
        /// </summary>
        public string Type
        {
            get
            {
                if (_itemtype.ToUpper() == "N")
                {
                    return "普通商品";
                }
                else if (_itemtype.ToUpper() == "G")
                {
                    return "组合商品";
                }
                else if (_itemtype.ToUpper() == "P")
                {
                    return "包装商品";
                }
                else
                {
                    return "服务";
                }
            }
        }
        public decimal PackFactor
        {
            get { return _packfactor; }
            set { _packfactor = value; }
        }
        public string DeductType
        {
            get { return _deducttype; }
            set { _deducttype = value; }
        }
        public decimal DeductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }
        public decimal ValidityDays
        {
            get { return _validitydays; }
            set { _validitydays = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// ItemStatus compares Status to "0" exactly, with no case folding or trimming. "0" yields
        /// 正常 (normal), and everything else, including null, "1" or " 0", yields 停售 (sale stopped).
        /// </summary>
        public string ItemStatus
        {
            get
            {
                if (_status == "0")
                {
                    return "正常";
                }
                else
                {
                    return "停售";
                }
            }
        }
        public string IsColorSize
        {
            get { return _iscolorsize; }
            set { _iscolorsize = value; }
        }
        public string FirstWord
        {
            get { return _firstword; }
            set { _firstword = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public int IsStock
        {
            get { return _isstock; }
            set { _isstock = value; }
        }
        public string MeasureFlag
        {
            get { return _measureflag; }
            set { _measureflag = value; }
        }
        /// <summary>
        /// MeasureFlagName upper-cases MeasureFlag before comparing. "P" or "p" gives 普通 (plain),
        /// "Z" gives 计重 (by weight), and any other code gives 计数 (by count). MeasureFlag must be
        /// non-null, since ToUpper on null throws.
        /// </summary>
        public string MeasureFlagName
        {
            get
            {
                if (MeasureFlag.ToUpper() == "P")
                {
                    return "普通";
                }
                else if (MeasureFlag.ToUpper() == "Z")
                {
                    return "计重";
                }
                else
                {
                    return "计数";
                }
            }
        }
        public string ImageName
        {
            get { return _imagename; }
            set { _imagename = value; }
        }
        public string ImagePath
        {
            get { return _imagepath; }
            set { _imagepath = value; }
        }
        public DateTime? ProductionDate
        {
            get { return _productiondate; }
            set { _productiondate = value; }
        }
        public string IsPoint
        {
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        public int PointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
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
        /// _lineNo starts at 1, not 0, so a new instance already reports LineNo 1 before any caller
        /// numbers it.
        /// </summary>
        private int _lineNo = 1;
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }
        /// <summary>
        /// SortNo is a plain int, so an unset sort order reads as 0.
        /// </summary>
        public int SortNo { get; set; }
        public decimal InitStock
        {
            get { return _initstock; }
            set { _initstock = value; }
        }
        public decimal? MinStock
        {
            get { return _minstock; }
            set { _minstock = value; }
        }
        public decimal? MaxStock
        {
            get { return _maxstock; }
            set { _maxstock = value; }
        }
        public decimal? Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        public string CateName
        {
            get { return _cateName; }
            set { _cateName = value; }
        }
        public string VendorId
        {
            get { return _vendorid; }
            set { _vendorid = value; }
        }
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        public string Define3
        {
            get { return _define3; }
            set { _define3 = value; }
        }
        public string Define4
        {
            get { return _define4; }
            set { _define4 = value; }
        }
        public int IsSys
        {
            get { return _isSys; }
            set { _isSys = value; }
        }
        public int IsMultiPackage
        {
            get { return _isMultiPackage; }
            set { _isMultiPackage = value; }
        }
        public string OldItemCode
        {
            get { return _oldItemCode; }
            set { _oldItemCode = value; }
        }
        /// <summary>
        /// WholePrice1 is a non-nullable decimal, while WholePrice2 to WholePrice5 are nullable
        /// auto-properties. An unset first tier reads as 0 but an unset higher tier reads as null,
        /// so code that sums or compares tiers must handle both cases.
        /// </summary>
        public decimal WholePrice1
        {
            get { return _wholeprice1; }
            set { _wholeprice1 = value; }
        }
        public decimal? WholePrice2 { get; set; }
        public decimal? WholePrice3 { get; set; }
        public decimal? WholePrice4 { get; set; }
        public decimal? WholePrice5 { get; set; }
        public string DColor
        {
            get { return _dcolor; }
            set { _dcolor = value; }
        }
        public string DSize
        {
            get { return _dsize; }
            set { _dsize = value; }
        }
        /// <summary>
        /// _brandName sits apart from the other fields but behaves like them: a plain pass-through
        /// for BrandName that defaults to null.
        /// </summary>
        private string _brandName;
        public string BrandName
        {
            get { return _brandName; }
            set { _brandName = value; }
        }
        public string SelfNum { get; set; }

        /// <summary>
        /// ObjectState is only stored here; no member of this class reads it or changes it when
        /// other properties are set.
        /// </summary>
        public DataState ObjectState { get; set; }

        #endregion
    }
}
