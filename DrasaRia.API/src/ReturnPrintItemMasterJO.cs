/*
 * Defines data objects for label printing. ReturnPrintItemMaster holds one item's master data:
 * codes, prices, stock, shelf location and print-job status. Its computed read-only properties
 * turn stored codes into display text. They read the backing fields or other properties directly,
 * so a computed value reflects whatever was last assigned. Several text getters strip double
 * quotes and backslashes on every read. ReturnPrintListMaster wraps a result code and a list of
 * PrintListData rows, whose prices and counts arrive as plain strings. The only required order of
 * calls is that ItemType is set before Type is read.
 */
using System.Collections.Generic;
using System;


namespace DrasaRia.API
{
    /// <summary>
    /// 商品打印返回对象
    /// </summary>
    public class ReturnPrintItemMaster
    {
        #region Model
        /// <summary>
        /// Backing fields for the label-print item. Text fields marked in the getters below are
        /// cleaned on read, never on write.
        /// </summary>
        private string _id;
        private string _storeId;
        private string _itemid;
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
        /// <summary>
        /// Prices are nullable decimals, so an unassigned price reads as null rather than 0.
        /// Nothing in this class checks MinPrice against RetailPrice or the VIP tiers.
        /// </summary>
        private decimal? _purchaseprice;
        private decimal? _retailprice;
        private decimal? _minprice;
        private decimal? _vipprice1;
        private decimal? _vipprice2;
        private decimal? _vipprice3;
        private decimal? _vipprice4;
        private decimal? _vipprice5;
        private string _isdiscount;
        private string _itemtype;
        private decimal? _packfactor;
        private string _deducttype;
        private decimal? _deductvalue;
        private decimal? _validitydays;
        private string _status;
        private string _iscolorsize;
        private string _firstword;
        private string _remark;
        private int? _isstock;
        private string _measureflag;
        private string _imagename;
        private string _imagepath;
        private string _productiondate;
        private string _ispoint;
        private int? _pointvalue;
        /// <summary>
        /// Creation, update and print times are kept as text and never parsed here. Only
        /// ProductionDate is parsed, and only inside ValidityDaysName.
        /// </summary>
        private string _createdtime;

        private string _bqPrintedTime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// LineNo and SortNo are independent of printSortNum further down. No getter combines or
        /// orders by them.
        /// </summary>
        private int? _lineNo;
        private decimal? _initstock;
        private decimal? _minstock;
        private decimal? _maxstock;
        private decimal? _qty;

        /// <summary>
        /// 品类名称
        /// </summary>
        public string _cateName;
        private string _vendorid;

        private string _define1;
        private string _define2;
        private string _define3;
        private string _define4;

        /// <summary>
        /// 是否启用
        /// </summary>
        public string _isStatus;
        /// <summary>
        /// 父商品ID
        /// </summary>
        public string _pid;
        /// <summary>
        /// 默认规格商品ID
        /// </summary>
        public string _pItemId;
        /// <summary>
        /// 状态(new/update)
        /// </summary>
        public string _pageStatus;
        /// <summary>
        /// 图片名称
        /// </summary>
        public string _itemImageName;
        /// <summary>
        /// Holds the raw label-print flag string as assigned, with no mapping to display text.
        /// </summary>
        private string _isLabelPrint;
        private string _isEnjoyVIPPrice;

        /// <summary>
        /// 老款号
        /// </summary>
        public string _oldItemCode;

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal? _price;
        /// <summary>
        /// 二次陈列类型
        /// </summary>
        public string _reimType;
        /// <summary>
        /// 是否连锁商品
        /// </summary>
        public string _isChain;
        private decimal? _wholeprice1;
        private string _dcolor;
        private string _dsize;
        private decimal? _orgPrice1;
        private string _newPrice;

        private string _supervisecode;
        private string _selfNum;
        private decimal? _sumsalesqty;
        private string _component;
        private string _grade;
        private string _plusMaterial;
        private string _userDefined1;
        private string _userDefined2;
        private string _userDefined3;
        private string _userDefined4;
        private string _userDefined5;
        private decimal? _grossWeight;
        private decimal? _lyRate;
        private string _internalCode;
        private string _dynamicAttr;
        private string _isDefault;
        private string _styleid;


        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string StoreId
        {
            set { _storeId = value; }
            get { return _storeId; }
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
        /// Returns the stored name with every double quote and backslash removed, e.g. a"b\c reads
        /// as abc. Null and empty values pass through unchanged.
        /// </summary>
        public string ItemName
        {
            set
            {
                // Stored exactly as given. Cleaning happens in the getter, so the field keeps the
                // original quotes and backslashes, and each read repeats both Replace calls.
                _itemname = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_itemname))
                {
                    // Both characters are removed entirely, so swapping the two Replace calls
                    // would not change the result. A single-space name stays a space, because only
                    // null and empty skip this branch.
                    return _itemname.Replace("\"", "").Replace("\\", "");
                }
                return _itemname;
            }
        }
        /// <summary>
        /// Applies the same read-time removal of quotes and backslashes as ItemName. Code that
        /// reads _fullname directly still sees the raw text.
        /// </summary>
        public string FullName
        {
            set
            {
                _fullname = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_fullname))
                {
                    return _fullname.Replace("\"", "").Replace("\\", "");
                }
                return _fullname;
            }
        }
        /// <summary>
        /// Cleaned on read like ItemName. The setter stores the code unchanged.
        /// </summary>
        public string PYCode
        {
            set { _pycode = value; }
            get
            {
                if (!string.IsNullOrEmpty(_pycode))
                {
                    return _pycode.Replace("\"", "").Replace("\\", "");
                }
                return _pycode;
            }
        }
        /// <summary>
        /// Cleaned on read like ItemName. For example, a stored 500ml\"x\" reads back as 500mlx.
        /// </summary>
        public string Specification
        {
            set
            {

                _specification = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_specification))
                {
                    return _specification.Replace("\"", "").Replace("\\", "");
                }
                return _specification;
            }
        }
        public string UnitId
        {
            set { _unitid = value; }
            get { return _unitid; }
        }

        /// <summary>
        /// Not cleaned on read, unlike ItemName, so quotes or backslashes in a unit name pass
        /// through.
        /// </summary>
        public string UnitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }
        /// <summary>
        /// Cleaned on read like ItemName. Null and empty values are returned as stored.
        /// </summary>
        public string PlaceOrigin
        {
            set
            {
                _placeorigin = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_placeorigin))
                {
                    return _placeorigin.Replace("\"", "").Replace("\\", "");
                }
                return _placeorigin;
            }
        }
        public string CategoryId
        {
            set { _categoryid = value; }
            get { return _categoryid; }
        }
        public string BrandId
        {
            set { _brandid = value; }
            get { return _brandid; }
        }
        public decimal? PurchasePrice
        {
            set { _purchaseprice = value; }
            get { return _purchaseprice; }
        }
        public decimal? RetailPrice
        {
            set { _retailprice = value; }
            get { return _retailprice; }
        }
        public decimal? MinPrice
        {
            set { _minprice = value; }
            get { return _minprice; }
        }
        /// <summary>
        /// Each of the five VIP tiers is stored on its own. No getter here derives one tier from
        /// another or from RetailPrice.
        /// </summary>
        public decimal? VipPrice1
        {
            set { _vipprice1 = value; }
            get { return _vipprice1; }
        }
        public decimal? VipPrice2
        {
            set { _vipprice2 = value; }
            get { return _vipprice2; }
        }
        public decimal? VipPrice3
        {
            set { _vipprice3 = value; }
            get { return _vipprice3; }
        }
        public decimal? VipPrice4
        {
            set { _vipprice4 = value; }
            get { return _vipprice4; }
        }
        public decimal? VipPrice5
        {
            set { _vipprice5 = value; }
            get { return _vipprice5; }
        }
        public string IsDiscount
        {
            set { _isdiscount = value; }
            get { return _isdiscount; }
        }
        /// <summary>
        /// Raw code that Type interprets. The setter accepts any string, including null.
        /// </summary>
        public string ItemType
        {
            set { _itemtype = value; }
            get { return _itemtype; }
        }

        /// <summary>
        /// Maps the item-type code case-insensitively: N gives 普通商品, G gives 组合商品, P gives 包装商品,
        /// and any other code gives 服务. ItemType must be set before this is read, since ToUpper is
        /// called on it.
        /// </summary>
        public string Type
        {
            get
            {
                // ToUpper uses the current culture, which for these Latin letters gives the plain
                // upper-case letter. For example, "g" becomes "G" and returns 组合商品.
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
                    // Empty strings and unrecognised codes such as "X" both reach this branch.
                    return "服务";
                }
            }
        }
        public decimal? PackFactor
        {
            set { _packfactor = value; }
            get { return _packfactor; }
        }
        public string DeductType
        {
            set { _deducttype = value; }
            get { return _deducttype; }
        }
        public decimal? DeductValue
        {
            set { _deductvalue = value; }
            get { return _deductvalue; }
        }
        public decimal? ValidityDays
        {
            set { _validitydays = value; }
            get { return _validitydays; }
        }
        /// <summary>
        /// Raw status code that ItemStatus interprets. It is stored without validation.
        /// </summary>
        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }

        /// <summary>
        /// Only the exact string "0" counts as 正常; every other value, including null, shows as 停售.
        /// </summary>
        public string ItemStatus
        {
            get
            {
                // The comparison is ordinal and exact, so " 0" with a space or "00" shows as 停售.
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
            set { _iscolorsize = value; }
            get { return _iscolorsize; }
        }
        /// <summary>
        /// Cleaned on read like ItemName, with the same null and empty pass-through.
        /// </summary>
        public string FirstWord
        {
            set
            {
                _firstword = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_firstword))
                {
                    return _firstword.Replace("\"", "").Replace("\\", "");
                }
                return _firstword;
            }
        }
        /// <summary>
        /// Cleaned on read like ItemName. A remark that is only quotes, such as "\"\"", reads back
        /// as an empty string.
        /// </summary>
        public string Remark
        {
            set
            {
                _remark = value;
            }
            get
            {
                if (!string.IsNullOrEmpty(_remark))
                {
                    return _remark.Replace("\"", "").Replace("\\", "");
                }
                return _remark;
            }
        }
        public int? IsStock
        {
            set { _isstock = value; }
            get { return _isstock; }
        }
        /// <summary>
        /// Raw measure code. FlagType and MeasureFlagName both read it through this property but
        /// map it differently.
        /// </summary>
        public string MeasureFlag
        {
            set { _measureflag = value; }
            get { return _measureflag; }
        }

        /// <summary>
        /// Checks are applied in order and the last match wins. The comparisons ignore case, so "z"
        /// maps to Z. An empty or unknown flag stays P.
        /// </summary>
        public DrasaRia.Common.MeasureFlagType FlagType
        {
            get
            {
                var result = DrasaRia.Common.MeasureFlagType.P;
                // Example: null, empty or "p" all leave P. The later checks each test a different
                // letter, so at most one of them can match.
                if (string.IsNullOrEmpty(MeasureFlag) || string.Compare(MeasureFlag, "P", true) == 0) result = DrasaRia.Common.MeasureFlagType.P;
                if (string.Compare(MeasureFlag, "Z", true) == 0) result = DrasaRia.Common.MeasureFlagType.Z;
                if (string.Compare(MeasureFlag, "S", true) == 0) result = DrasaRia.Common.MeasureFlagType.S;
                // For example, a flag of "j" matches here because the third argument makes the
                // comparison ignore case. The result is J.
                if (string.Compare(MeasureFlag, "J", true) == 0) result = DrasaRia.Common.MeasureFlagType.J;
                return result;
            }
        }

        /// <summary>
        /// Unlike FlagType, this sends every code other than P and Z to 计数, including J.
        /// A null MeasureFlag reads as 普通, matching FlagType.
        /// </summary>
        public string MeasureFlagName
        {
            get
            {
                // The null test comes first, so ToUpper is never called on null. An empty string
                // passes that test and, matching neither P nor Z, returns 计数, whereas FlagType
                // returns P for an empty flag.
                if (MeasureFlag == null || MeasureFlag.ToUpper() == "P")
                {
                    return "普通";
                }
                else if (MeasureFlag.ToUpper() == "Z")
                {
                    return "计重";
                }
                else
                {
                    // S, J and any unknown code such as "X" all end here.
                    return "计数";
                }
            }
        }


        public string ImageName
        {
            set { _imagename = value; }
            get { return _imagename; }
        }
        public string ImagePath
        {
            set { _imagepath = value; }
            get { return _imagepath; }
        }
        /// <summary>
        /// Free text. ValidityDaysName returns it unchanged when ValidityDays is 0, and otherwise
        /// parses it as the start of the expiry period.
        /// </summary>
        public string ProductionDate
        {
            set { _productiondate = value; }
            get { return _productiondate; }
        }
        public string IsPoint
        {
            set { _ispoint = value; }
            get { return _ispoint; }
        }

        /// <summary>
        /// Only an exact upper-case "Y" gives 是; "y" and null give 否.
        /// </summary>
        public string IsPointName
        {
            get
            {
                // The comparison is ordinal and exact, so "Y " with a trailing space also gives 否.
                if (_ispoint == "Y")
                {
                    return "是";
                }
                else
                {
                    return "否";
                }
            }
        }

        public int? PointValue
        {
            set { _pointvalue = value; }
            get { return _pointvalue; }
        }
        /// <summary>
        /// Kept as text exactly as assigned. No getter parses or formats it.
        /// </summary>
        public string CreatedTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }

        public string bqPrintedTime
        {
            set { _bqPrintedTime = value; }
            get { return _bqPrintedTime; }
        }

        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        public string LastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        public string LastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        public int? LineNo
        {
            set { _lineNo = value; }
            get { return _lineNo; }
        }

        public int? SortNo { set; get; }
        public decimal? InitStock
        {
            set { _initstock = value; }
            get { return _initstock; }
        }
        public decimal? MinStock
        {
            set { _minstock = value; }
            get { return _minstock; }
        }
        public decimal? MaxStock
        {
            set { _maxstock = value; }
            get { return _maxstock; }
        }

        /// <summary>
        /// Quantity stored as a nullable decimal. No getter here relates it to InitStock, MinStock,
        /// MaxStock or StkQty.
        /// </summary>
        public decimal? Qty
        {
            set { _qty = value; }
            get { return _qty; }
        }

        /// <summary>
        /// 品类名称
        /// </summary>
        public string CateName
        {
            // Reads and writes the public _cateName field, so assigning either the field or this
            // property changes what the other shows.
            set { _cateName = value; }
            get { return _cateName; }
        }

        public string VendorId
        {
            set { _vendorid = value; }
            get { return _vendorid; }
        }
        public string Define1
        {
            set { _define1 = value; }
            get { return _define1; }
        }
        public string Define2
        {
            set { _define2 = value; }
            get { return _define2; }
        }
        public string Define3
        {
            set { _define3 = value; }
            get { return _define3; }
        }
        public string Define4
        {
            set { _define4 = value; }
            get { return _define4; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public string IsStatus
        {
            // Backed by the public _isStatus field. The same holds for Pid, PItemId, PageStatus,
            // ItemImageName and OldItemCode with their public fields.
            set { _isStatus = value; }
            get { return _isStatus; }
        }
        /// <summary>
        /// 父商品ID
        /// </summary>
        public string Pid
        {
            set { _pid = value; }
            get { return _pid; }
        }
        /// <summary>
        /// 默认规格商品ID
        /// </summary>
        public string PItemId
        {
            set { _pItemId = value; }
            get { return _pItemId; }
        }
        /// <summary>
        /// 状态(new/update)
        /// </summary>
        public string PageStatus
        {
            set { _pageStatus = value; }
            get { return _pageStatus; }
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ItemImageName
        {
            set { _itemImageName = value; }
            get { return _itemImageName; }
        }

        /// <summary>
        /// Flag strings read by PriceQtyType. Only "0" and "1" change its result.
        /// </summary>
        public string UnPrice { set; get; }
        public string UnQuantity { set; get; }

        /// <summary>
        /// Both strings must be exactly "0" or "1" to change the result; any other combination,
        /// including null, leaves None.
        /// </summary>
        public DrasaRia.Common.UnPriceQtyType PriceQtyType
        {
            get
            {
                var result = DrasaRia.Common.UnPriceQtyType.None;
                // The four conditions are mutually exclusive, so their order does not change the
                // result. The ignore-case flag has no effect on digits. Example: UnPrice "0" with
                // UnQuantity "1" gives UnQuantity, and "1" with null gives None.
                if (string.Compare(UnPrice, "0", true) == 0 && string.Compare(UnQuantity, "0", true) == 0) result = DrasaRia.Common.UnPriceQtyType.None;
                if (string.Compare(UnPrice, "1", true) == 0 && string.Compare(UnQuantity, "0", true) == 0) result = DrasaRia.Common.UnPriceQtyType.UnPrice;
                if (string.Compare(UnPrice, "0", true) == 0 && string.Compare(UnQuantity, "1", true) == 0) result = DrasaRia.Common.UnPriceQtyType.UnQuantity;
                if (string.Compare(UnPrice, "1", true) == 0 && string.Compare(UnQuantity, "1", true) == 0) result = DrasaRia.Common.UnPriceQtyType.UnPriceAndQty;
                return result;
            }
        }

        public string IsLabelPrint
        {
            set { _isLabelPrint = value; }
            get { return _isLabelPrint; }
        }

        public string BarCode { set; get; }

        public string IsEnjoyVIPPrice
        {
            set { _isEnjoyVIPPrice = value; }
            get { return _isEnjoyVIPPrice; }
        }

        /// <summary>
        /// 老款号
        /// </summary>
        public string OldItemCode
        {
            set { _oldItemCode = value; }
            get { return _oldItemCode; }
        }

        public string ElecPLU { set; get; }

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal? Price { set; get; }

        /// <summary>
        /// 二次陈列类型
        /// </summary>
        public string ReimType { set; get; }
        /// <summary>
        /// 是否连锁商品
        /// </summary>
        public string IsChain { set; get; }

        /// <summary>
        /// Only WholePrice1 uses a declared backing field. WholePrice2 to WholePrice5 are
        /// auto-properties holding their own values.
        /// </summary>
        public decimal? WholePrice1
        {
            set { _wholeprice1 = value; }
            get { return _wholeprice1; }
        }

        public decimal? WholePrice2 { set; get; }
        public decimal? WholePrice3 { set; get; }
        public decimal? WholePrice4 { set; get; }
        public decimal? WholePrice5 { set; get; }

        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            set { _dcolor = value; }
            get { return _dcolor; }
        }

        /// <summary>
        /// 尺码
        /// </summary>
        public string Size
        {
            set { _dsize = value; }
            get { return _dsize; }
        }
        /// <summary>
        /// 会员原价/正常价格
        /// </summary>
        public decimal? OrgPrice1
        {
            set { _orgPrice1 = value; }
            get { return _orgPrice1; }
        }

        /// <summary>
        /// 新单价/会员优惠价
        /// </summary>
        public string NewPrice
        {
            set { _newPrice = value; }
            get { return _newPrice; }
        }

        /// <summary>
        /// NewPrice and its numbered variants are strings, unlike OrgPrice1. No numeric parsing or
        /// formatting is applied to them here.
        /// </summary>
        public string NewPrice2 { set; get; }
        public string NewPrice3 { set; get; }
        public string NewPrice4 { set; get; }

        /// <summary>
        /// 状态
        /// </summary>
        public DataState ObjectState { set; get; }

        public decimal? StkQty { set; get; }

        /// <summary>
        /// Expiry date shown as yyyy-MM-dd. A validity of 0 returns the production date text as
        /// stored, or today if that is empty. A null validity counts as 0 days when added but does
        /// not take the 0 branch.
        /// </summary>
        public string ValidityDaysName
        {
            get
            {
                // Starts from the current local date and time. Only the branch without a
                // production date adds days to this starting value.
                var result = DateTime.Now;
                // Decimal equality ignores scale, so a validity of 0.00 also takes this branch. A
                // null validity compares unequal to 0m and skips it.
                if (ValidityDays == 0m)
                {
                    // This fallback returns today in yyyy-MM-dd. The next line returns
                    // ProductionDate unparsed and unformatted, so its format is whatever was
                    // stored.
                    if (string.IsNullOrEmpty(ProductionDate)) return System.DateTime.Now.ToString("yyyy-MM-dd");
                    return ProductionDate;
                }
                if (string.IsNullOrEmpty(ProductionDate))
                {
                    // With no production date the expiry runs from today. For example, a validity
                    // of 30 gives today plus 30 days. Any fractional days are dropped by the int
                    // cast.
                    result = result.AddDays(ValidityDays != null ? (int)ValidityDays.Value : 0).Date;

                    return result.ToString("yyyy-MM-dd");
                }
                else
                {
                    // This starting value is always replaced, because TryParse writes tt on
                    // success and on failure alike.
                    var tt = System.DateTime.Now;

                    // If the date cannot be parsed, TryParse leaves tt at DateTime.MinValue rather
                    // than now, so the expiry is counted from that value.
                    DateTime.TryParse(ProductionDate, out tt);
                    // The date is parsed with the current culture's formats. The int cast
                    // truncates toward zero, so 7.9 adds 7 days and -1.5 subtracts 1. .Date then
                    // drops any parsed time of day.
                    result = tt.AddDays(ValidityDays != null ? (int)ValidityDays.Value : 0).Date;
                    return result.ToString("yyyy-MM-dd");
                }
            }
        }


        public string BrandName { set; get; }

        public string VendorName { set; get; }

        public string VendorCode { set; get; }

        public string SpuCode { set; get; }
        public string SpuId { set; get; }

        /// <summary>
        /// 款号+颜色+尺码
        /// </summary>
        public string ItemNameColorSize
        {
            get
            {
                // Both Color and Size must be null or empty to return the bare name.
                if (string.IsNullOrEmpty(Color) && string.IsNullOrEmpty(Size))
                {
                    return ItemName;
                }
                else
                {
                    // ItemName here goes through its cleaning getter. Example: an item name a\"b
                    // with Color 红 and Size L gives ab(红-L), and with only Color set the result is
                    // ab(红-).
                    return string.Format("{0}({1}-{2})", ItemName, Color, Size);
                }
            }
        }

        public string IsOnlineSale { set; get; }

        public string IsFree { set; get; }

        public string SuperviseCode
        {
            get { return _supervisecode; }
            set { _supervisecode = value; }
        }

        public string CateCode { set; get; }

        public string SelfNum
        {
            get { return _selfNum; }
            set { _selfNum = value; }
        }

        public decimal? SumSalesQty
        {
            get { return _sumsalesqty; }
            set { _sumsalesqty = value; }
        }

        /// <summary>
        /// These lower-case properties each wrap one private field with no conversion or cleaning.
        /// </summary>
        public string component
        {
            get { return _component; }
            set { _component = value; }
        }

        public string grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        public string plusMaterial
        {
            get { return _plusMaterial; }
            set { _plusMaterial = value; }
        }


        public string userDefined1
        {
            get { return _userDefined1; }
            set { _userDefined1 = value; }
        }

        public string userDefined2
        {
            get { return _userDefined2; }
            set { _userDefined2 = value; }
        }

        public string userDefined3
        {
            get { return _userDefined3; }
            set { _userDefined3 = value; }
        }

        public string userDefined4
        {
            get { return _userDefined4; }
            set { _userDefined4 = value; }
        }

        public string userDefined5
        {
            get { return _userDefined5; }
            set { _userDefined5 = value; }
        }

        public decimal? grossWeight
        {
            get { return _grossWeight; }
            set { _grossWeight = value; }
        }

        /// <summary>
        /// Auto-property stored as text, with no backing field declared above.
        /// </summary>
        public string returnCancel { get; set; }

        public decimal? lyRate
        {
            get
            {
                return _lyRate;
            }
            set
            {
                _lyRate = value;
            }
        }

        /// <summary>
        /// 货架ID
        /// </summary>
        public string shoppeId { set; get; }

        /// <summary>
        /// 货位号
        /// </summary>
        public string shoppeNo { set; get; }

        /// <summary>
        /// 货位名称
        /// </summary>
        public string shoppeName { set; get; }

        /// <summary>
        /// Independent of ProductionDate. ValidityDaysName never reads CustProductionDate or
        /// UProductionDate.
        /// </summary>
        public string CustProductionDate { set; get; }
        public string UProductionDate { set; get; }


        public string InternalCode
        {
            set { _internalCode = value; }
            get { return _internalCode; }
        }

        public string dynamicAttr
        {
            set { _dynamicAttr = value; }
            get { return _dynamicAttr; }
        }

        /// <summary>
        /// 是否启用标识
        /// </summary>
        public string isDefault
        {
            set { _isDefault = value; }
            get { return _isDefault; }
        }

        public decimal? PromDiscPrice { set; get; }

        public string StyleId
        {
            set { _styleid = value; }
            get { return _styleid; }
        }

        /// <summary>
        /// A bool auto-property, so it reads false until assigned.
        /// </summary>
        public bool IsShow { set; get; }
        /// <summary>
        /// 商品原始基本信息
        /// </summary>
        public string SourceGoodsId { set; get; }

        /// <summary>
        /// 是否盘点商品
        /// </summary>
        public string IsInventory { set; get; }
        
        #endregion Model

        /// <summary>
        /// 打印类型（0商品标签 1货架标签）
        /// </summary>
        public string printType { set; get; }

        /// <summary>
        /// Only "0" means 商品标签; any other value, including null, is shown as 货架标签.
        /// </summary>
        public string printTypeName
        {
            get
            {
                // The comparison is ordinal and exact, so "1", "2", " 0" and null all give 货架标签.
                if (printType == "0")
                {
                    return "商品标签";
                }
                else
                {
                    return "货架标签";
                }
            }
        }

        /// <summary>
        /// 打印份数
        /// </summary>
        public string printNum { set; get; }

        /// <summary>
        /// 打印ID
        /// </summary>
        public string printId { set; get; }

        /// <summary>
        /// 处理状态（0未打印1已打印3打印失败）
        /// </summary>
        public string procStatus { set; get; }

        /// <summary>
        /// sort num
        /// </summary>
        public int? printSortNum { set; get; }

        /// <summary>
        /// Codes 0, 1 and 3 are named explicitly. Any other value, including null, is also shown as
        /// 已打印.
        /// </summary>
        public string procStatusName
        {
            get
            {
                // The comparisons are ordinal, so values such as "01" or " 0" skip these named
                // codes and fall to the last branch.
                if (procStatus == "0")
                {
                    return "未打印";
                }
                else if (procStatus == "1")
                {
                    return "已打印";
                }
                else if (procStatus == "3")
                {
                    return "打印失败";
                }
                else
                {
                    // Same text as code 1, so the displayed name alone cannot distinguish a stored
                    // "1" from an unrecognised code.
                    return "已打印";
                }
            }
        }

    }


    /// <summary>
    /// 根据订单查询结果
    /// </summary>
    public class ReturnPrintListMaster
    {
        /// <summary>
        /// Item list returned for an order's print job.
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// Has no initializer, so data is null until assigned. Code that iterates it needs to
        /// handle that case.
        /// </summary>
        public List<PrintListData> data { get; set; }
    }

    /// <summary>
    /// 订单中商品列表
    /// </summary>
    public class PrintListData
    {
        public string itemId { get; set; }
        public string itemCode { get; set; }

        /// <summary>
        /// Prices arrive as text here, unlike the decimal? prices on ReturnPrintItemMaster. They
        /// must be converted before any arithmetic or comparison.
        /// </summary>
        public string retailPrice { get; set; }

        public string vipPrice1 { get; set; }
        /// <summary>
        /// The print count is also a string. Nothing in this class parses it or checks that it is
        /// positive.
        /// </summary>
        public string printNum { get; set; }

        /// <summary>
        /// A non-nullable int, so a missing sortNo deserializes as 0.
        /// </summary>
        public int sortNo { get; set; }
        /// <summary>
        /// Raw flag text. This class maps it to no display value.
        /// </summary>
        public string isEditPrice { get; set; }
        /// <summary>
        /// Stored and returned as assigned. Unlike ReturnPrintItemMaster.ItemName, quotes and
        /// backslashes are not removed on read.
        /// </summary>
        public string itemName { get; set; }
        public string specification { get; set; }
        public string unitName { get; set; }


    }
}
