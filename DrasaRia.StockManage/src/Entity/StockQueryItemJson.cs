/*
 * Holds one item row of a stock query result as mutable data: item master fields such as codes,
 * names, prices and flag codes sit beside stock figures such as qty, minStock and maxStock, and
 * beside label and tag printing settings. Nearly every member is a plain get/set pair over a
 * backing field or an auto-property. None of them validates input or sets a default, so unset
 * references and nullable numbers stay null. A few read-only properties turn stored codes into
 * display labels or enums, and itemNameColorSize joins name, color and size into one display
 * string. Several text getters remove double quotes and backslashes on every read, while the
 * stored field keeps the raw text.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;


namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 库存查询Json实体
    /// </summary>
    public class StockQueryItemJson
    {


        /// <summary>
        /// Backing fields for the properties below. Most are private and are reached only through
        /// the matching property. The text getters that clean values read these fields directly, so
        /// what is stored stays exactly as it was assigned, and only what is read out is changed.
        /// </summary>
        private string _id;
        private string _storeId;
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
        /// Prices and stock figures are nullable decimals, so an absent value stays null instead of
        /// becoming 0. Code that sums or compares them must handle null first, because lifted
        /// arithmetic on a null operand gives null.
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
        /// <summary>
        /// Numeric flags such as _isstock hold codes as int?, and nothing in this class checks that
        /// a value is one of the codes listed on its property, so any integer or null can be
        /// stored.
        /// </summary>
        private int? _isstock;
        private string _measureflag;
        private string _imagename;
        private string _imagepath;
        private string _productiondate;
        private string _ispoint;
        private int? _pointvalue;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private int? _lineNo;
        private decimal? _initstock;
        private decimal? _minstock;
        private decimal? _maxstock;
        private decimal? _qty;
        /// <summary>
        /// Public field, unlike the private ones around it, so other code can read or write it
        /// directly as well as through cateName; both paths share this one stored value.
        /// </summary>
        public string _cateName;
        private string _vendorid;
        private string _define1;
        private string _define2;
        private string _define3;
        private string _define4;
        private int? _isSys;
        private int? _isMultiPackage;
        /// <summary>
        /// These fields are also public, and each property below that wraps one reads and writes
        /// the same storage, so a direct write to the field is what the property returns
        /// afterwards.
        /// </summary>
        public string _isStatus;
        public string _pid;
        public string _pItemId;
        public string _pageStatus;
        public string _itemId;
        public int? _isMultiPackages;
        public int? _printCount;
        /// <summary>
        /// No access modifier, so these two fields are private by default and reachable only
        /// through isLabelPrint and isEnjoyVIPPrice.
        /// </summary>
        string _isLabelPrint;
        string _isEnjoyVIPPrice;
        public string _oldItemCode;

        public decimal? _price;

        public string _reimType;

        public string _isChain;

        /// <summary>
        /// _dcolor and _dsize back the color and size properties, which itemNameColorSize reads to
        /// decide whether to add a suffix to the name.
        /// </summary>
        private decimal? _wholeprice1;
        private string _dcolor;
        private string _dsize;
        private decimal? _orgPrice1;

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

        /// <summary>
        /// The byte array is held by reference: itemImageValue returns and stores this same array,
        /// so a change to its contents through any holder is seen by all of them.
        /// </summary>
        public byte[] _itemImageValue;
        public string _itemImageName;

        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId
        {
            get
            {
                return _storeId;
            }
            set
            {
                _storeId = value;
            }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode
        {

            // Returned exactly as stored, without the quote and backslash removal that itemName
            // applies.
            get { return _itemcode; }
            set
            {

                _itemcode = value;
            }
        }


        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName
        {

            // When the stored name is non-empty, every double quote is removed first and then
            // every backslash, so the text ab"c\d reads back as abcd. A null or empty name is
            // returned unchanged. The field is never rewritten, so setting a value and reading it
            // back can give different text, and _itemname keeps the raw form.
            get { if (!string.IsNullOrEmpty(_itemname)) { return _itemname.Replace("\"", "").Replace("\\", ""); } else { return _itemname; } }
            set
            {

                _itemname = value;
            }
        }


        /// <summary>
        /// 商品全称
        /// </summary>
        public string fullName
        {

            // Same removal of double quotes and backslashes as itemName, applied to the full name;
            // null stays null and empty stays empty.
            get { if (!string.IsNullOrEmpty(_fullname)) { return _fullname.Replace("\"", "").Replace("\\", ""); } else { return _fullname; } }
            set
            {

                _fullname = value;
            }
        }


        /// <summary>
        /// 拼音代码
        /// </summary>
        public string pycode
        {

            // The pinyin code gets the same quote and backslash removal on read, so a search key
            // built from it never contains either character.
            get { if (!string.IsNullOrEmpty(_pycode)) { return _pycode.Replace("\"", "").Replace("\\", ""); } else { return _pycode; } }
            set
            {

                _pycode = value;
            }
        }


        /// <summary>
        /// 规格
        /// </summary>
        public string specification
        {

            // Specification text is cleaned on read the same way as itemName; the stored value is
            // not changed.
            get { if (!string.IsNullOrEmpty(_specification)) { return _specification.Replace("\"", "").Replace("\\", ""); } else { return _specification; } }
            set
            {

                _specification = value;
            }
        }


        /// <summary>
        /// 单位ID
        /// </summary>
        public string unitId
        {

            get { return _unitid; }
            set
            {

                _unitid = value;
            }
        }


        /// <summary>
        /// 单位名
        /// </summary>
        public string unitName
        {

            get { return _unitname; }
            set
            {

                _unitname = value;
            }
        }


        /// <summary>
        /// 产地
        /// </summary>
        public string placeOrigin
        {

            // Place of origin is cleaned on read the same way as itemName.
            get { if (!string.IsNullOrEmpty(_placeorigin)) { return _placeorigin.Replace("\"", "").Replace("\\", ""); } else { return _placeorigin; } }
            set
            {

                _placeorigin = value;
            }
        }


        /// <summary>
        /// 类别ID
        /// </summary>
        public string categoryId
        {

            get { return _categoryid; }
            set
            {

                _categoryid = value;
            }
        }


        /// <summary>
        /// 品牌ID
        /// </summary>
        public string brandId
        {

            get { return _brandid; }
            set
            {

                _brandid = value;
            }
        }


        /// <summary>
        /// 进货价格
        /// </summary>
        public decimal? purchasePrice
        {

            get { return _purchaseprice; }
            set
            {

                _purchaseprice = value;
            }
        }


        /// <summary>
        /// 零售价格
        /// </summary>
        public decimal? retailPrice
        {

            get { return _retailprice; }
            set
            {

                _retailprice = value;
            }
        }


        /// <summary>
        /// 最低售价
        /// </summary>
        public decimal? minPrice
        {

            get { return _minprice; }
            set
            {

                _minprice = value;
            }
        }



        /// <summary>
        /// 会员价1
        /// </summary>
        public decimal? vipPrice1
        {

            get { return _vipprice1; }
            set
            {

                _vipprice1 = value;
            }
        }


        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal? vipPrice2
        {

            get { return _vipprice2; }
            set
            {

                _vipprice2 = value;
            }
        }


        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal? vipPrice3
        {

            get { return _vipprice3; }
            set
            {

                _vipprice3 = value;
            }
        }


        /// <summary>
        /// 会员价4
        /// </summary>
        public decimal? vipPrice4
        {

            get { return _vipprice4; }
            set
            {

                _vipprice4 = value;
            }
        }


        /// <summary>
        /// 会员价5
        /// </summary>
        public decimal? vipPrice5
        {

            get { return _vipprice5; }
            set
            {

                _vipprice5 = value;
            }
        }


        /// <summary>
        /// 促销售价是否参与折扣 Y/N
        /// </summary>
        public string isDiscount
        {

            get { return _isdiscount; }
            set
            {

                _isdiscount = value;
            }
        }


        /// <summary>
        /// 商品类型 N/普通 G/组合 P/包装 A/服务
        /// </summary>
        public string itemType
        {

            get { return _itemtype; }
            set
            {

                _itemtype = value;
            }
        }

        public string type
        {
            // Upper-cases the stored code before comparing, so n and N match alike. N, G and P
            // each give their own label, and every other code, A and unknown letters included,
            // gives the service label. ToUpper is called on _itemtype with no null test, so
            // itemType must hold a value before this property is read.
            get { if (_itemtype.ToUpper() == "N") { return "普通商品"; } else if (_itemtype.ToUpper() == "G") { return "组合商品"; } else if (_itemtype.ToUpper() == "P") { return "包装商品"; } else { return "服务"; } }
        }


        /// <summary>
        /// 包装系数
        /// </summary>
        public decimal? packFactor
        {

            get { return _packfactor; }
            set
            {

                _packfactor = value;
            }
        }


        /// <summary>
        /// 扣率方式 N/无 R/扣率 A/每份优惠
        /// </summary>
        public string deductType
        {

            get { return _deducttype; }
            set
            {

                _deducttype = value;
            }
        }


        /// <summary>
        /// 扣率方式应为 R 时，折扣份数（类似91.9折是传入值91.9）
        /// </summary>
        public decimal? deductValue
        {

            get { return _deductvalue; }
            set
            {

                _deductvalue = value;
            }
        }



        /// <summary>
        /// 有效期天数
        /// </summary>
        public decimal? validityDays
        {

            get { return _validitydays; }
            set
            {

                _validitydays = value;
            }
        }


        /// <summary>
        /// 状态 0/正常 1/停用
        /// </summary>
        public string status
        {

            get { return _status; }
            set
            {

                _status = value;
            }
        }

        public string itemStatus
        {
            // Only the exact string 0 gives the normal label. The value 1, null, an empty string
            // and any other text all give the stopped-sale label.
            get { if (_status == "0") { return "正常"; } return "停售"; }
        }



        /// <summary>
        /// 是否启用颜色&尺码 Y/N
        /// </summary>
        public string isColorSize
        {

            get { return _iscolorsize; }
            set
            {

                _iscolorsize = value;
            }
        }


        /// <summary>
        /// 首个汉字
        /// </summary>
        public string firstWord
        {

            get { if (!string.IsNullOrEmpty(_firstword)) { return _firstword.Replace("\"", "").Replace("\\", ""); } else { return _firstword; } }
            set
            {

                _firstword = value;
            }
        }


        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {

            get { if (!string.IsNullOrEmpty(_remark)) { return _remark.Replace("\"", "").Replace("\\", ""); } else { return _remark; } }
            set
            {

                _remark = value;
            }
        }


        /// <summary>
        /// 是否库存商品 1/库存商品 2/非库存商品
        /// </summary>
        public int? isStock
        {

            get { return _isstock; }
            set
            {

                _isstock = value;
            }
        }


        /// <summary>
        /// 计量标志 P/计数 Z/称重 S.计数 J.计件
        /// </summary>
        public string measureFlag
        {

            get { return _measureflag; }
            set
            {

                _measureflag = value;
            }
        }

        /// <summary>
        /// 计量标志(计量枚举)
        /// </summary>
        public MeasureFlagType flagType
        {
            // Maps measureFlag to the enum with a case-insensitive compare. Null, empty or "P"
            // gives P, Z gives Z, S gives S, J gives J. Any other code keeps
            // the enum's default value.
            get
            {
                MeasureFlagType type = new MeasureFlagType();
                // The four tests are separate ifs rather than else-if, but the codes differ, so at
                // most one of them matches. string.Compare takes null without throwing and simply
                // returns a non-zero result, so a null flag passes only the IsNullOrEmpty test.
                if (string.IsNullOrEmpty(measureFlag) || string.Compare(measureFlag, "P", true) == 0)
                {
                    type = MeasureFlagType.P;
                }
                if (string.Compare(measureFlag, "Z", true) == 0)
                {
                    type = MeasureFlagType.Z;
                }
                if (string.Compare(measureFlag, "S", true) == 0)
                {
                    type = MeasureFlagType.S;
                }
                if (string.Compare(measureFlag, "J", true) == 0)
                {
                    type = MeasureFlagType.J;
                }
                return type;
            }
        }

        public string measureFlagName
        {
            // Coarser than flagType: null, empty or P gives the ordinary label, Z gives the weight
            // label, and S, J or any other code all share the count label. ToUpper runs only after
            // the IsNullOrEmpty test, so a null flag never reaches it.
            get { if (string.IsNullOrEmpty(measureFlag) || measureFlag.ToUpper() == "P") { return "普通"; } else if (measureFlag.ToUpper() == "Z") { return "计重"; } else { return "计数"; } }
        }


        /// <summary>
        /// 商品图片名
        /// </summary>
        public string imageName
        {

            get { return _imagename; }
            set
            {

                _imagename = value;
            }
        }


        /// <summary>
        /// 商品图片路径
        /// </summary>
        public string imagePath
        {

            get { return _imagepath; }
            set
            {

                _imagepath = value;
            }
        }


        /// <summary>
        /// 生产日期
        /// </summary>
        public string productionDate
        {

            get { return _productiondate; }
            set
            {

                _productiondate = value;
            }
        }


        /// <summary>
        /// 是否进行积分 Y/是 N/否
        /// </summary>
        public string isPoint
        {

            get { return _ispoint; }
            set
            {

                _ispoint = value;
            }
        }

        public string isPointName
        {
            // Case-sensitive, unlike type: only an uppercase Y gives the yes label, while y, N,
            // null or empty all give the no label.
            get { if (_ispoint == "Y") { return "是"; } else { return "否"; } }
        }


        /// <summary>
        /// 积分
        /// </summary>
        public int? pointValue
        {

            get { return _pointvalue; }
            set
            {

                _pointvalue = value;
            }
        }


        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {

            get { return _createdtime; }
            set
            {

                _createdtime = value;
            }
        }


        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {

            get { return _createdby; }
            set
            {

                _createdby = value;
            }
        }


        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string lastUpdateTime
        {

            get { return _lastupdatetime; }
            set
            {

                _lastupdatetime = value;
            }
        }


        /// <summary>
        /// 最后更新人
        /// </summary>
        public string lastUpdateBy
        {

            get { return _lastupdateby; }
            set
            {

                _lastupdateby = value;
            }
        }


        /// <summary>
        /// 商品行号
        /// </summary>
        public int? lineNo
        {

            get { return _lineNo; }
            set
            {

                _lineNo = value;
            }
        }


        /// <summary>
        /// 期初库存量
        /// </summary>
        public decimal? initStock
        {

            get { return _initstock; }
            set
            {

                _initstock = value;
            }
        }


        /// <summary>
        /// 库存下限
        /// </summary>
        public decimal? minStock
        {

            get { return _minstock; }
            set
            {

                _minstock = value;
            }
        }


        /// <summary>
        /// 库存上限
        /// </summary>
        public decimal? maxStock
        {

            get { return _maxstock; }
            set
            {

                _maxstock = value;
            }
        }


        /// <summary>
        /// 库存量
        /// </summary>
        public decimal? qty
        {

            get { return _qty; }
            set
            {

                _qty = value;
            }
        }


        /// <summary>
        /// 类别名称
        /// </summary>
        public string cateName
        {

            get { return _cateName; }
            set
            {

                _cateName = value;
            }
        }


        /// <summary>
        /// 供应商ID
        /// </summary>
        public string vendorId
        {

            get { return _vendorid; }
            set
            {

                _vendorid = value;
            }
        }

        /// <summary>
        /// 自定义属性1
        /// </summary>
        public string define1
        {

            get { return _define1; }
            set
            {

                _define1 = value;
            }
        }


        /// <summary>
        /// 自定义属性2
        /// </summary>
        public string define2
        {

            get { return _define2; }
            set
            {

                _define2 = value;
            }
        }


        /// <summary>
        /// 自定义属性3
        /// </summary>
        public string define3
        {

            get { return _define3; }
            set
            {

                _define3 = value;
            }
        }


        /// <summary>
        /// 自定义属性4
        /// </summary>
        public string define4
        {

            get { return _define4; }
            set
            {

                _define4 = value;
            }
        }


        /// <summary>
        /// 是否系统级 1/是 0/否
        /// </summary>
        public int? isSys
        {

            get { return _isSys; }
            set
            {

                _isSys = value;
            }
        }


        /// <summary>
        /// 表示是否为多规格商品
        /// </summary>
        public int? isMultiPackage
        {

            get { return _isMultiPackage; }
            set
            {

                _isMultiPackage = value;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string isStatus
        {

            get { return _isStatus; }
            set
            {

                _isStatus = value;
            }
        }

        /// <summary>
        /// 父商品主键
        /// </summary>
        public string pid
        {

            get { return _pid; }
            set
            {

                _pid = value;
            }
        }
        /// <summary>
        /// 父商品编码
        /// </summary>
        public string pItemId
        {

            get { return _pItemId; }
            set
            {

                _pItemId = value;
            }
        }
        /// <summary>
        /// 状态判断
        /// </summary>
        public string pageStatus
        {

            get { return _pageStatus; }
            set
            {

                _pageStatus = value;
            }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemId
        {

            // Stored separately from itemCode, and this class never copies one into the other, so
            // the two can differ.
            get { return _itemId; }
            set
            {

                _itemId = value;
            }
        }

        /// <summary>
        /// Has its own field apart from isMultiPackage, so setting one leaves the other unchanged.
        /// </summary>
        public int? isMultiPackages
        {

            get { return _isMultiPackages; }
            set
            {

                _isMultiPackages = value;
            }
        }

        public int? printCount
        {

            get { return _printCount; }
            set
            {

                _printCount = value;
            }
        }
        /// <summary>
        /// 商品二进制图片
        /// </summary>
        public byte[] itemImageValue
        {

            // Returns the stored array itself, not a copy, so a caller that edits the bytes edits
            // this item's image data.
            get { return _itemImageValue; }
            set
            {

                _itemImageValue = value;
            }
        }
        /// <summary>
        ///  判断商品图片是否存在
        /// </summary>
        public string itemImageName
        {

            get { return _itemImageName; }
            set
            {

                _itemImageName = value;
            }
        }
        /// <summary>
        /// Auto-property read by priceQtyType together with unQuantity. Only the strings 0 and 1
        /// take part in that mapping, so any other text in either one leads to the enum's default.
        /// </summary>
        public string unPrice
        {
            get;
            set;
        }


        public string unQuantity
        {
            get;
            set;
        }
        /// <summary>
        /// Combines unPrice and unQuantity into a marking type. 0/0 gives None, 1/0 gives UnPrice,
        /// 0/1 gives UnQuantity and 1/1 gives UnPriceAndQty. Any other pair, including null, keeps the enum's
        /// default value.
        /// </summary>
        public UnPriceQtyType priceQtyType
        {
            get
            {
                UnPriceQtyType type = new UnPriceQtyType();
                // Each test needs both strings to match. With unPrice 1 and unQuantity 0, only the
                // second test passes, giving UnPrice. A null in either value fails every test
                // without throwing, because string.Compare accepts null.
                if (string.Compare(unPrice, "0", true) == 0 && string.Compare(unQuantity, "0", true) == 0)
                {
                    type = UnPriceQtyType.None;
                }
                if (string.Compare(unPrice, "1", true) == 0 && string.Compare(unQuantity, "0", true) == 0)
                {
                    type = UnPriceQtyType.UnPrice;
                }
                if (string.Compare(unPrice, "0", true) == 0 && string.Compare(unQuantity, "1", true) == 0)
                {
                    type = UnPriceQtyType.UnQuantity;
                }
                if (string.Compare(unPrice, "1", true) == 0 && string.Compare(unQuantity, "1", true) == 0)
                {
                    type = UnPriceQtyType.UnPriceAndQty;
                }
                return type;
            }
        }

        /// <summary>
        /// 是否需要标签打印
        /// </summary>
        public string isLabelPrint
        {
            get { return _isLabelPrint; }
            set
            {
                _isLabelPrint = value;
            }
        }


        /// <summary>
        /// 商品条码
        /// </summary>
        public string barCode { get; set; }

        /// <summary>
        /// 是否享受会员价
        /// </summary>
        public string isEnjoyVIPPrice
        {
            get { return _isEnjoyVIPPrice; }
            set
            {
                _isEnjoyVIPPrice = value;
            }
        }

        public string oldItemCode
        {
            get { return _oldItemCode; }
            set { _oldItemCode = value; }
        }

        public string elecPLU
        {
            get;
            set;
        }

        public decimal? price
        {
            get;
            set;
        }
        public string reimType
        {
            get;
            set;
        }
        public string isChain
        {
            get;
            set;
        }
        /// <summary>
        /// Backed by _wholeprice1, while wholePrice2 to wholePrice5 are auto-properties.
        /// wholePrice1Show is a separate double and is never computed from this value.
        /// </summary>
        public decimal? wholePrice1
        {
            get { return _wholeprice1; }
            set { _wholeprice1 = value; }
        }

        public double wholePrice1Show
        {
            get;
            set;
        }


        public decimal? wholePrice2
        {
            get;
            set;
        }
        public decimal? wholePrice3
        {
            get;
            set;
        }
        public decimal? wholePrice4
        {
            get;
            set;
        }
        public decimal? wholePrice5
        {
            get;
            set;
        }
        /// <summary>
        /// Read by itemNameColorSize, so a non-empty color alone is enough to add a suffix to that
        /// display name.
        /// </summary>
        public string color
        {
            get { return _dcolor; }
            set { _dcolor = value; }
        }
        public string size
        {
            get { return _dsize; }
            set { _dsize = value; }
        }
        public decimal? orgPrice1
        {
            get { return _orgPrice1; }
            set { _orgPrice1 = value; }
        }
        /// <summary>
        /// Stored independently of qty; this class never derives either one from the other.
        /// </summary>
        public decimal? StkQty
        {
            get;
            set;
        }
        public string brandName
        {
            get;
            set;
        }
        public string vendorName
        {
            get;
            set;
        }
        public string vendorCode
        {
            get;
            set;
        }
        public string spuCode
        {
            get;
            set;
        }

        public string spuId
        {
            get;
            set;
        }

        public string itemNameColorSize
        {
            get
            {
                // Reads itemName rather than the field, so the quote and backslash removal applies
                // here too. If color or size is non-empty the result is name(color-size): Tee with
                // Red and M gives Tee(Red-M), and Tee with Red but no size gives Tee(Red-). With
                // both empty, the name alone is returned.
                if (string.IsNullOrEmpty(color) && string.IsNullOrEmpty(size))
                {
                    return itemName;
                }
                else
                {
                    return string.Format("{0}({1}-{2})", itemName, color, size);
                }
            }
            set
            {
                // Writes the given text to itemName unchanged and leaves color and size alone.
                // While either of them is set, the getter adds the suffix again to whatever was
                // written here.
                itemName = value;
            }
        }


        /// <summary>
        /// 线上销售  0：不销售  1：可销售
        /// </summary>
        public string isOnlineSale
        {
            get;
            set;
        }


        /// <summary>
        /// 是否赠品，1是，0否
        /// </summary>
        public string isFree { get; set; }

        /// <summary>
        /// 监管码
        /// </summary>
        public string superviseCode
        {
            get { return _supervisecode; }
            set
            {
                _supervisecode = value;
            }

        }

       /// <summary>
       /// 类别编码，用于商品按类别查询
       /// </summary>
        public string cateCode
        {
            get;
            set;
        }

        /// <summary>
        /// 商家自编码
        /// </summary>
        public string selfNum
        {
            get { return _selfNum; }
            set
            {
                _selfNum = value;
            }
        }


        /// <summary>
        /// 累计销量(1:吊牌打印使用字段)
        /// </summary>
        public decimal? sumSalesQty
        {
            get { return _sumsalesqty; }
            set
            {
                _sumsalesqty = value;
            }
        }
        /// <summary>
        /// 实物组成(2:吊牌打印使用字段)
        /// </summary>
        public string component
        {
            get { return _component; }
            set
            {
                _component = value;
            }
        }
        /// <summary>
        /// 等级(3:吊牌打印使用字段)
        /// </summary>
        public string grade
        {
            get { return _grade; }
            set
            {
                _grade = value;
            }
        }

        /// <summary>
        /// 增材工艺(4:吊牌打印使用字段)
        /// </summary>
        public string plusMaterial
        {
            get { return _plusMaterial; }
            set
            {
                _plusMaterial = value;
            }
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string userDefined1
        {
            get { return _userDefined1; }
            set
            {
                _userDefined1 = value;
            }
        }

        /// <summary>
        /// 备用字段2
        /// </summary>
        public string userDefined2
        {
            get { return _userDefined2; }
            set
            {
                _userDefined2 = value;
            }
        }

        /// <summary>
        /// 备用字段3
        /// </summary>
        public string userDefined3
        {
            get { return _userDefined3; }
            set
            {
                _userDefined3 = value;
            }
        }

        /// <summary>
        /// 备用字段4
        /// </summary>
        public string userDefined4
        {
            get { return _userDefined4; }
            set
            {
                _userDefined4 = value;
            }
        }

        /// <summary>
        /// 备用字段5
        /// </summary>
        public string userDefined5
        {
            get { return _userDefined5; }
            set
            {
                _userDefined5 = value;
            }
        }
        /// <summary>
        /// 商品毛重
        /// </summary>
        public decimal? grossWeight
        {
            get { return _grossWeight; }
            set
            {
                _grossWeight = value;
            }
        }


        public string returnCancel
        {
            get;
            set;
        }
        /// <summary>
        /// 楼宇提成率
        /// </summary>
        public decimal? lyRate
        {
            get { return _lyRate; }
            set
            {
                _lyRate = value;
            }
        }

      

        public string shoppeId { get; set; }

        public string shoppeNo { get; set; }

        public string shoppeName { get; set; }


        /// <summary>
        /// 商品内部编码
        /// </summary>
        public string internalCode
        {
            get { return _internalCode; }
            set
            {
                _internalCode = value;
            }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public string dynamicAttr
        {
            get { return _dynamicAttr; }
            set
            {
                _dynamicAttr = value;
            }
        }
        /// <summary>
        /// 是否默认  0非默认  1默认
        /// </summary>
        public string isDefault
        {
            get { return _isDefault; }
            set
            {
                _isDefault = value;
            }
        }

        /// <summary>
        /// 商品属性列表
        /// </summary>
        public List<ItemDynamicAttrHMaster> ReturnDynamicAttrList { get; set; }

        /// <summary>
        /// Nullable, so a missing promotional price reads as null rather than 0.
        /// </summary>
        public decimal? promDiscPrice { get; set; }


        public string styleId
        {
            get { return _styleid; }
            set
            {
                _styleid = value;
            }
        }

        /// <summary>
        /// Plain bool, so an item that never had this set reads as false, not null.
        /// </summary>
        public bool isShow
        {
            get; set;
        }
        /// <summary>
        /// 平台商品ID
        /// </summary>
        public string sourceGoodsId { get; set; }
        /// <summary>
        /// 是否盘点
        /// </summary>
        public string isInventory { get; set; }

        /// <summary>
        /// 打印份数
        /// </summary>
        public string printNum { get; set; }

        /// <summary>
        /// 打印类型
        /// </summary>
        public string printType { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string printId { get; set; }

        /// <summary>
        /// 价格是否为0，0表示可打印0价格，1表示不可以打印0价格
        /// </summary>
        public bool priceIsZero { get; set; }

        /// <summary>
        /// 用于定义选吊牌和标签的打印，选择选项中的数量而对其赋上选中行的数量
        /// </summary>
        public decimal? choiceQty { get; set; }

        /// <summary>
        /// 关联的皮重商品
        /// </summary>
        public string refSpuId { get; set; }

        /// <summary>
        /// 服务性商品类型
        /// </summary>
        public string serviceItemType { get; set; }

        /// <summary>
        /// 套打判定的key值：itemID+printFlag(LabelPrintInfoSettingModel.GetPrintKey())
        /// </summary>
        public string printKitSeting { get; set; }

        /// <summary>
        /// 选择标签的key值：itemID+labelID(PrintFastSearch.GetPrintKey)
        /// </summary>
        public string printLabSeting { get; set; }
    }
}
