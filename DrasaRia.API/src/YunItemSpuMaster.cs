/*
 * Holds one product master record as a plain data object. Each private backing field is exposed
 * through a public property whose getter and setter pass the value straight through, with no
 * checks, conversion or side effects. Prices, stock levels and quantities are decimal, flags are
 * split between int and string depending on the field, and every timestamp and id is a string. No
 * property depends on another, so properties can be set in any order. An unset property keeps its
 * type's default value.
 */
using RestSharp;
using Newtonsoft.Json;
using DrasaRia.SysManage;
using DrasaRia.Common;
namespace DrasaRia.API
{
    /// <summary>
    /// 商品库实体类
    /// </summary>
    public class YunItemSpuMaster
    {
        #region Model
        /// <summary>
        /// Only each field's own property accessors touch these backing fields, and the class holds
        /// no other state. Reading a property returns exactly the last value written to it. If
        /// nothing was written, it returns the type default: null for string, 0 for int and
        /// decimal.
        /// </summary>
        private string _id;
        private string _storeid;
        private string _spucode;
        private string _spuname;
        private string _pycode;
        private string _specification;
        /// <summary>
        /// The unit, category, brand and vendor fields hold bare id strings. The class keeps no
        /// object reference to anything they identify and never checks that the id exists.
        /// </summary>
        private string _unitid;
        private string _categoryid;
        private string _brandid;
        private string _vendorid;
        private string _placeorigin;
        /// <summary>
        /// Money fields use decimal, which stores base-10 values exactly. For example, 0.1m + 0.2m
        /// is exactly 0.3m, so adding prices here does not drift the way double arithmetic can.
        /// </summary>
        private decimal _purchaseprice;
        private decimal _retailprice;
        private string _itemtype;
        private decimal _packfactor;
        private string _deducttype;
        private decimal _deductvalue;
        /// <summary>
        /// Status-like fields such as this one, _itemtype, _deducttype and _measureflag accept any
        /// text. The allowed codes are whatever the code filling them uses.
        /// </summary>
        private string _status;
        private string _iscolorsize;
        private string _colorsizeplan;
        private string _colorgroupid;
        private string _colorcodelist;
        private string _colornamelist;
        private string _sizegroupid;
        private string _sizecodelist;
        private string _sizenamelist;
        private string _remark;
        /// <summary>
        /// Flag fields come in two types. _isstock, _isdelete and _isupload are int, while
        /// _iscolorsize, _ispoint and _isenjoyvipprice are string. A test written for one kind,
        /// such as comparing to 1, cannot be reused for the other kind, which needs a string
        /// comparison.
        /// </summary>
        private int _isstock;
        private string _measureflag;
        private string _ispoint;
        private int _pointvalue;
        private int _isdelete;
        private int _isupload;
        private decimal _initstock;
        /// <summary>
        /// _minstock and _maxstock are nullable, so null stays distinct from 0. _initstock is not
        /// nullable, so an opening stock that was never set reads as 0.
        /// </summary>
        private decimal? _minstock;
        private decimal? _maxstock;
        private string _isenjoyvipprice;
        /// <summary>
        /// Tier 1 of the member and wholesale prices is a plain decimal, while tiers 2 to 5 are
        /// decimal?. Tier 1 therefore always has a value (0 if never set), and higher tiers can be
        /// absent. Code reading vipPrice3, for example, must check HasValue before using .Value, or
        /// that call throws on null.
        /// </summary>
        private decimal _vipprice1;
        private decimal? _vipprice2;
        private decimal? _vipprice3;
        private decimal? _vipprice4;
        private decimal? _vipprice5;
        private decimal _wholeprice1;
        private decimal? _wholeprice2;
        private decimal? _wholeprice3;
        private decimal? _wholeprice4;
        private decimal? _wholeprice5;
        private string _specsgroupid;
        /// <summary>
        /// Audit times are stored as strings without parsing, so their format is whatever was
        /// written. Comparing two of them orders by characters. That matches time order only when
        /// both use the same fixed-width layout, such as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// 主键
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }
        /// <summary>
        /// SPU编码
        /// </summary>
        public string spuCode
        {
            set { _spucode = value; }
            get { return _spucode; }
        }
        /// <summary>
        /// SPU名称
        /// </summary>
        public string spuName
        {
            set { _spuname = value; }
            get { return _spuname; }
        }
        /// <summary>
        /// 拼音编码
        /// </summary>
        public string pyCode
        {
            set { _pycode = value; }
            get { return _pycode; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification
        {
            set { _specification = value; }
            get { return _specification; }
        }
        /// <summary>
        /// 单位ID
        /// </summary>
        public string unitId
        {
            set { _unitid = value; }
            get { return _unitid; }
        }
        /// <summary>
        /// 类别ID
        /// </summary>
        public string categoryId
        {
            set { _categoryid = value; }
            get { return _categoryid; }
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string brandId
        {
            set { _brandid = value; }
            get { return _brandid; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string vendorId
        {
            set { _vendorid = value; }
            get { return _vendorid; }
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string placeOrigin
        {
            set { _placeorigin = value; }
            get { return _placeorigin; }
        }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal purchasePrice
        {
            // There is no range check on prices. Zero or negative values are stored as given, and
            // nothing compares purchasePrice with retailPrice.
            set { _purchaseprice = value; }
            get { return _purchaseprice; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice
        {
            set { _retailprice = value; }
            get { return _retailprice; }
        }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemType
        {
            set { _itemtype = value; }
            get { return _itemtype; }
        }
        /// <summary>
        /// 打包比例
        /// </summary>
        public decimal packFactor
        {
            // packFactor is stored as given and the class never divides by it, so 0 causes no
            // error here. Any code that divides by it has to guard against zero itself.
            set { _packfactor = value; }
            get { return _packfactor; }
        }
        /// <summary>
        /// 计重方式
        /// </summary>
        public string deductType
        {
            set { _deducttype = value; }
            get { return _deducttype; }
        }
        /// <summary>
        /// 计重扣减值
        /// </summary>
        public decimal deductValue
        {
            set { _deductvalue = value; }
            get { return _deductvalue; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// 是否套色码
        /// </summary>
        public string isColorSize
        {
            set { _iscolorsize = value; }
            get { return _iscolorsize; }
        }
        /// <summary>
        /// 套色码方案
        /// </summary>
        public string colorSizePlan
        {
            set { _colorsizeplan = value; }
            get { return _colorsizeplan; }
        }
        /// <summary>
        /// 颜色组ID
        /// </summary>
        public string colorGroupId
        {
            set { _colorgroupid = value; }
            get { return _colorgroupid; }
        }
        /// <summary>
        /// 套色码颜色编码
        /// </summary>
        public string colorCodeList
        {
            // Color and size codes and names are each kept as one string. The class does no
            // splitting, so any separator inside them is set by whoever fills these properties.
            set { _colorcodelist = value; }
            get { return _colorcodelist; }
        }
        /// <summary>
        /// 套色码颜色
        /// </summary>
        public string colorNameList
        {
            set { _colornamelist = value; }
            get { return _colornamelist; }
        }
        /// <summary>
        /// 尺码组ID
        /// </summary>
        public string sizeGroupId
        {
            set { _sizegroupid = value; }
            get { return _sizegroupid; }
        }
        /// <summary>
        /// 套色码尺码编码
        /// </summary>
        public string sizeCodeList
        {
            set { _sizecodelist = value; }
            get { return _sizecodelist; }
        }
        /// <summary>
        /// 套色码尺码
        /// </summary>
        public string sizeNameList
        {
            set { _sizenamelist = value; }
            get { return _sizenamelist; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 是否启用库存管理
        /// </summary>
        public int isStock
        {
            // isStock is an int, and any value is accepted. Only the code reading it decides which
            // numbers count as enabled.
            set { _isstock = value; }
            get { return _isstock; }
        }
        /// <summary>
        /// 计量标识
        /// </summary>
        public string measureFlag
        {
            set { _measureflag = value; }
            get { return _measureflag; }
        }
        /// <summary>
        /// 启用
        /// </summary>
        public string isPoint
        {
            set { _ispoint = value; }
            get { return _ispoint; }
        }
        /// <summary>
        /// 积点值
        /// </summary>
        public int pointValue
        {
            // pointValue is an int, so fractional points cannot be held. Assigning from a decimal
            // needs an explicit cast, which truncates toward zero: (int)2.9m is 2.
            set { _pointvalue = value; }
            get { return _pointvalue; }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int isDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 上传标志
        /// </summary>
        public int isUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        /// <summary>
        /// 期初库存数量
        /// </summary>
        public decimal initStock
        {
            set { _initstock = value; }
            get { return _initstock; }
        }
        /// <summary>
        /// 最低库存
        /// </summary>
        public decimal? minStock
        {
            // minStock is not checked against maxStock, so a minimum above the maximum is
            // accepted. Either one may also be null on its own.
            set { _minstock = value; }
            get { return _minstock; }
        }
        /// <summary>
        /// 最高库存
        /// </summary>
        public decimal? maxStock
        {
            set { _maxstock = value; }
            get { return _maxstock; }
        }
        /// <summary>
        /// 是否启用会员价
        /// </summary>
        public string isEnjoyVIPPrice
        {
            set { _isenjoyvipprice = value; }
            get { return _isenjoyvipprice; }
        }
        /// <summary>
        /// 会员价1
        /// </summary>
        public decimal vipPrice1
        {
            set { _vipprice1 = value; }
            get { return _vipprice1; }
        }
        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal? vipPrice2
        {
            set { _vipprice2 = value; }
            get { return _vipprice2; }
        }
        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal? vipPrice3
        {
            set { _vipprice3 = value; }
            get { return _vipprice3; }
        }
        /// <summary>
        /// 会员价4
        /// </summary>
        public decimal? vipPrice4
        {
            set { _vipprice4 = value; }
            get { return _vipprice4; }
        }
        /// <summary>
        /// 会员价5
        /// </summary>
        public decimal? vipPrice5
        {
            set { _vipprice5 = value; }
            get { return _vipprice5; }
        }
        /// <summary>
        /// 批发价1
        /// </summary>
        public decimal wholePrice1
        {
            set { _wholeprice1 = value; }
            get { return _wholeprice1; }
        }
        /// <summary>
        /// 批发价2
        /// </summary>
        public decimal? wholePrice2
        {
            set { _wholeprice2 = value; }
            get { return _wholeprice2; }
        }
        /// <summary>
        /// 批发价3
        /// </summary>
        public decimal? wholePrice3
        {
            set { _wholeprice3 = value; }
            get { return _wholeprice3; }
        }
        /// <summary>
        /// 批发价4
        /// </summary>
        public decimal? wholePrice4
        {
            set { _wholeprice4 = value; }
            get { return _wholeprice4; }
        }
        /// <summary>
        /// 批发价5
        /// </summary>
        public decimal? wholePrice5
        {
            set { _wholeprice5 = value; }
            get { return _wholeprice5; }
        }
        /// <summary>
        /// 规格组ID
        /// </summary>
        public string specsGroupId
        {
            set { _specsgroupid = value; }
            get { return _specsgroupid; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 编辑时间
        /// </summary>
        public string lastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// 编辑人
        /// </summary>
        public string lastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }

        /// <summary>
        /// These later string properties follow the same pass-through pattern, with each field
        /// declared beside its property. They start as null until assigned.
        /// </summary>
        private string _isonlinesale;
        public string isOnlineSale
        {
            get { return _isonlinesale; }
            set { _isonlinesale = value; }
        }

        private string _selfnum;

        public string selfNum
        {
            get { return _selfnum; }
            set { _selfnum = value; }
        }
        private string _grade;

        public string grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        private string _component;
        public string component
        {
            get { return _component; }
            set { _component = value; }
        }
        #endregion
        
    }
}
