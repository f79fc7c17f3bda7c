/*
 * Holds one item record: codes, names, prices, stock limits, packaging, label-print flags, image
 * data and several joined display values such as brand, vendor and category names. Most properties
 * only wrap a backing field. Seven text getters (ItemName, FullName, PYCode, Specification,
 * PlaceOrigin, FirstWord, Remark) strip double quotes and backslashes on every read. Read-only
 * properties such as Type, ItemStatus, MeasureFlagName, IsPointName, ValidityDaysName and
 * ItemNameColorSize work out Chinese labels or formatted text from the stored values each time
 * they are read. The constructor seeds flag and default values; fields it leaves unset stay null,
 * or zero for the non-nullable decimal behind PackFactor.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// No setter validates its input: any property accepts any value, including null. The derived
    /// display properties read the stored fields at the moment they are called, so they always
    /// reflect the latest assignments.
    /// </summary>
    public class ItemNotificationCenterMaster
    {
        #region Model
        /// <summary>
        /// Backing storage for the wrapping properties below. A private field is reached only
        /// through its property, while the public fields further down can also be written directly,
        /// and the property sees that change.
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
        private decimal _packfactor;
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
        private int? _isdelete;
        private int? _isupload;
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
        /// Public, so a direct write to this field and a write through CateName change the same
        /// value.
        /// </summary>
        public string _cateName;
        private string _vendorid;
        private string _define1;
        private string _define2;
        private string _define3;
        private string _define4;
        /// <summary>
        /// _isMultiPackage backs IsMultiPackage, while the public _isMultiPackages backs the
        /// separate IsMultiPackages, so the two flags are stored and set independently.
        /// </summary>
        private int? _isSys;
        private int? _isMultiPackage;
        /// <summary>
        /// These public fields (_isStatus through _printCount) each back the property of the same
        /// name, so writing either the field or the property changes what the other returns.
        /// </summary>
        public string _isStatus;
        public string _pid;
        public string _pItemId;
        public string _pageStatus;
        public string _itemId;
        public int? _isMultiPackages;
        public int? _printCount;

        /// <summary>
        /// ItemImageValue hands out this same array reference, so changing the array's contents
        /// through one is visible through the other.
        /// </summary>
        public byte[] _itemImageValue;
        public string _itemImageName;

        /// <summary>
        /// Both start as "0" from the constructor, not null.
        /// </summary>
        public string _unPrice;
        public string _unQuantity;
        private string _isLabelPrint;
        private string _isEnjoyVIPPrice;
        public string _oldItemCode;

        /// <summary>
        /// Price below is an auto-property with its own hidden storage, so this field and Price are
        /// read and written separately.
        /// </summary>
        public decimal? _price;

        /// <summary>
        /// ReimType and IsChain below are auto-properties, so these two public fields hold values
        /// apart from them.
        /// </summary>
        public string _reimType;
        public string _isChain;

        /// <summary>
        /// Only WholePrice1 is backed here; WholePrice2 to WholePrice5 are auto-properties.
        /// </summary>
        private decimal? _wholeprice1;
        /// <summary>
        /// Back Color and Size, which ItemNameColorSize reads to build its formatted name.
        /// </summary>
        private string _dcolor;
        private string _dsize;
        private decimal? _orgPrice1;
        /// <summary>
        /// Backs NewPrice only; NewPrice2 to NewPrice4 are auto-properties.
        /// </summary>
        private string _newPrice;
        private string _supervisecode;
        private string _selfNum;
        private decimal? _sumsalesqty;

        /// <summary>
        /// 成分
        /// </summary>
        private string _component;
        /// <summary>
        /// 等级
        /// </summary>
        private string _grade;
        /// <summary>
        /// 添加物
        /// </summary>
        private string _plusMaterial;

        private string _userDefined1;
        private string _userDefined2;
        private string _userDefined3;
        private string _userDefined4;
        private string _userDefined5;
        /// <summary>
        /// The constructor sets both to zero, so grossWeight and lyRate read 0 rather than null
        /// until assigned.
        /// </summary>
        private decimal? _grossWeight;
        private decimal? _lyRate;

        #endregion Model

        /// <summary>
        /// 主鍵
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 组织ID
        /// </summary>
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        /// <summary>
        /// 商品简称
        /// </summary>
        public string ItemName
        {
            // Every double quote and backslash is removed on each read, while the stored value
            // keeps them; a stored A"B\C reads back as ABC, and null comes back as null.
            get { return _itemname != null ? _itemname.Replace("\"", "").Replace("\\", "") : _itemname; }
            set { _itemname = value; }
        }

        /// <summary>
        /// 商品全称
        /// </summary>
        public string FullName
        {
            // Same quote and backslash stripping as ItemName.
            get { return _fullname != null ? _fullname.Replace("\"", "").Replace("\\", "") : _fullname; }
            set { _fullname = value; }
        }

        /// <summary>
        /// 拼音首字母
        /// </summary>
        public string PYCode
        {
            // Same stripping; the constructor sets the backing field to an empty string, so a new
            // instance reads "" here.
            get { return _pycode != null ? _pycode.Replace("\"", "").Replace("\\", "") : _pycode; }
            set { _pycode = value; }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public string Specification
        {
            // Same quote and backslash stripping as ItemName.
            get { return _specification != null ? _specification.Replace("\"", "").Replace("\\", "") : _specification; }
            set { _specification = value; }
        }

        /// <summary>
        /// 单位ID
        /// </summary>
        public string UnitId
        {
            get { return _unitid; }
            set { _unitid = value; }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }

        /// <summary>
        /// 产地
        /// </summary>
        public string PlaceOrigin
        {
            // Same quote and backslash stripping as ItemName.
            get { return _placeorigin != null ? _placeorigin.Replace("\"", "").Replace("\\", "") : _placeorigin; }
            set { _placeorigin = value; }
        }

        public string CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }

        /// <summary>
        /// 商品品牌ID
        /// </summary>
        public string BrandId
        {
            get { return _brandid; }
            set { _brandid = value; }
        }

        /// <summary>
        /// 进价
        /// </summary>
        public decimal? PurchasePrice
        {
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal? RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }

        /// <summary>
        /// 最低售价
        /// </summary>
        public decimal? MinPrice
        {
            get { return _minprice; }
            set { _minprice = value; }
        }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? VipPrice1
        {
            get { return _vipprice1; }
            set { _vipprice1 = value; }
        }

        public decimal? VipPrice2
        {
            get { return _vipprice2; }
            set { _vipprice2 = value; }
        }

        public decimal? VipPrice3
        {
            get { return _vipprice3; }
            set { _vipprice3 = value; }
        }

        public decimal? VipPrice4
        {
            get { return _vipprice4; }
            set { _vipprice4 = value; }
        }

        public decimal? VipPrice5
        {
            get { return _vipprice5; }
            set { _vipprice5 = value; }
        }

        /// <summary>
        /// 允许折扣
        /// </summary>
        public string IsDiscount
        {
            get { return _isdiscount; }
            set { _isdiscount = value; }
        }

        /// <summary>
        /// 商品种类
        /// </summary>
        public string ItemType
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }

        /// <summary>
        /// Read-only label from ItemType, compared without case: N, G and P map to their three
        /// labels and any other code, including an empty string, falls through to the service
        /// label. For example "g" gives 组合商品. ItemType must be assigned first, since ToUpper is
        /// called on it.
        /// </summary>
        public string Type
        {
            get
            {
                // ToUpper runs again for each comparison, so a "p" passes the first two checks and
                // matches on the third.
                if (_itemtype.ToUpper() == "N") return "普通商品";
                if (_itemtype.ToUpper() == "G") return "组合商品";
                if (_itemtype.ToUpper() == "P") return "包装商品";
                return "服务";
            }
        }

        /// <summary>
        /// Non-nullable, so it reads 0 until assigned.
        /// </summary>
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

        public decimal? DeductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }

        /// <summary>
        /// Nullable day count read by ValidityDaysName to work out an expiry date.
        /// </summary>
        public decimal? validityDays
        {
            get { return _validitydays; }
            set { _validitydays = value; }
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Only the exact string "0" gives 正常; any other value, including null, "1" or " 0", gives
        /// 停售.
        /// </summary>
        public string ItemStatus
        {
            get
            {
                if (_status == "0") return "正常";
                return "停售";
            }
        }

        public string IsColorSize
        {
            get { return _iscolorsize; }
            set { _iscolorsize = value; }
        }

        /// <summary>
        /// 商品编码首字母
        /// </summary>
        public string FirstWord
        {
            // Same quote and backslash stripping as ItemName.
            get { return _firstword != null ? _firstword.Replace("\"", "").Replace("\\", "") : _firstword; }
            set { _firstword = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            // Same quote and backslash stripping as ItemName.
            get { return _remark != null ? _remark.Replace("\"", "").Replace("\\", "") : _remark; }
            set { _remark = value; }
        }

        public int? IsStock
        {
            get { return _isstock; }
            set { _isstock = value; }
        }

        /// <summary>
        /// 计量标志
        /// </summary>
        public string MeasureFlag
        {
            get { return _measureflag; }
            set { _measureflag = value; }
        }

        /// <summary>
        /// P gives 普通, Z gives 计重 and any other flag gives 计数, compared without case, so "z" yields
        /// 计重. MeasureFlag must be non-null before this is read.
        /// </summary>
        public string MeasureFlagName
        {
            get { return MeasureFlag.ToUpper() == "P" ? "普通" : MeasureFlag.ToUpper() == "Z" ? "计重" : "计数"; }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName
        {
            get { return _imagename; }
            set { _imagename = value; }
        }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImagePath
        {
            get { return _imagepath; }
            set { _imagepath = value; }
        }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate
        {
            get { return _productiondate; }
            set { _productiondate = value; }
        }

        /// <summary>
        /// 该商品参与积分
        /// </summary>
        public string IsPoint
        {
            get { return _ispoint; }
            set { _ispoint = value; }
        }

        /// <summary>
        /// Only an exact uppercase "Y" gives 是; "y", null or anything else gives 否. The constructor
        /// stores "N", so a new instance reads 否.
        /// </summary>
        public string IsPointName
        {
            get { return _ispoint == "Y" ? "是" : "否"; }
        }

        /// <summary>
        /// 积分倍数
        /// </summary>
        public int? PointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 是否已上传(本地)
        /// </summary>
        public int? IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        /// <summary>
        /// 最后更新人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        /// <summary>
        /// The constructor starts this at 1.
        /// </summary>
        public int? LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }

        /// <summary>
        /// 初始化库存
        /// </summary>
        public decimal? InitStock
        {
            get { return _initstock; }
            set { _initstock = value; }
        }

        /// <summary>
        /// 最低库存
        /// </summary>
        public decimal? MinStock
        {
            get { return _minstock; }
            set { _minstock = value; }
        }

        /// <summary>
        /// 最高库存
        /// </summary>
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

        /// <summary>
        /// 商品分类
        /// </summary>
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

        /// <summary>
        /// 备用字段1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }

        /// <summary>
        /// 备用字段2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }

        /// <summary>
        /// 备用字段3
        /// </summary>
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

        /// <summary>
        /// 是否系统默认
        /// </summary>
        public int? IsSys
        {
            get { return _isSys; }
            set { _isSys = value; }
        }

        /// <summary>
        /// 是否多包装 0否 1是
        /// </summary>
        public int? IsMultiPackage
        {
            get { return _isMultiPackage; }
            set { _isMultiPackage = value; }
        }

        /// <summary>
        /// 多包装状态 0停用 1启用
        /// </summary>
        public string IsStatus
        {
            get { return _isStatus; }
            set { _isStatus = value; }
        }

        /// <summary>
        /// 父包装ID
        /// </summary>
        public string Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 商品包装ID
        /// </summary>
        public string PItemId
        {
            get { return _pItemId; }
            set { _pItemId = value; }
        }

        /// <summary>
        /// 页面状态
        /// </summary>
        public string PageStatus
        {
            get { return _pageStatus; }
            set { _pageStatus = value; }
        }

        /// <summary>
        /// Backed by the public _itemId, which is a different field from _id behind Id.
        /// </summary>
        public string ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// 多包装
        /// </summary>
        public int? IsMultiPackages
        {
            get { return _isMultiPackages; }
            set { _isMultiPackages = value; }
        }

        /// <summary>
        /// 打印数量
        /// </summary>
        public int? PrintCount
        {
            get { return _printCount; }
            set { _printCount = value; }
        }

        /// <summary>
        /// 商品图片
        /// </summary>
        public byte[] ItemImageValue
        {
            get { return _itemImageValue; }
            set { _itemImageValue = value; }
        }

        /// <summary>
        /// Backed by the public _itemImageName, separate from _imagename behind ImageName.
        /// </summary>
        public string ItemImageName
        {
            get { return _itemImageName; }
            set { _itemImageName = value; }
        }

        /// <summary>
        /// 无码打印
        /// </summary>
        public string UnPrice
        {
            get { return _unPrice; }
            set { _unPrice = value; }
        }

        /// <summary>
        /// 无数量打印
        /// </summary>
        public string UnQuantity
        {
            get { return _unQuantity; }
            set { _unQuantity = value; }
        }

        /// <summary>
        /// 打印 0已打印 1等待打印
        /// </summary>
        public string IsLabelPrint
        {
            get { return _isLabelPrint; }
            set { _isLabelPrint = value; }
        }

        /// <summary>
        /// Auto-property with no named backing field.
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 是否启用买赠VIP折扣
        /// </summary>
        public string IsEnjoyVIPPrice
        {
            get { return _isEnjoyVIPPrice; }
            set { _isEnjoyVIPPrice = value; }
        }

        /// <summary>
        /// 旧商品编码
        /// </summary>
        public string OldItemCode
        {
            get { return _oldItemCode; }
            set { _oldItemCode = value; }
        }

        /// <summary>
        /// 电子秤PLU编码
        /// </summary>
        public string ElecPLU { get; set; }

        /// <summary>
        /// Independent of the public _price field above.
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Auto-properties, not linked to the public _reimType and _isChain fields.
        /// </summary>
        public string ReimType { get; set; }
        public string IsChain { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal? WholePrice1
        {
            get { return _wholeprice1; }
            set { _wholeprice1 = value; }
        }

        /// <summary>
        /// Auto-properties; only WholePrice1 uses a named field.
        /// </summary>
        public decimal? WholePrice2 { get; set; }
        public decimal? WholePrice3 { get; set; }
        public decimal? WholePrice4 { get; set; }
        public decimal? WholePrice5 { get; set; }

        public string Color
        {
            get { return _dcolor; }
            set { _dcolor = value; }
        }

        public string Size
        {
            get { return _dsize; }
            set { _dsize = value; }
        }

        public decimal? OrgPrice1
        {
            get { return _orgPrice1; }
            set { _orgPrice1 = value; }
        }

        public string NewPrice
        {
            get { return _newPrice; }
            set { _newPrice = value; }
        }

        /// <summary>
        /// Auto-properties, apart from NewPrice and its _newPrice field.
        /// </summary>
        public string NewPrice2 { get; set; }
        public string NewPrice3 { get; set; }
        public string NewPrice4 { get; set; }

        public DataState ObjectState { get; set; }
        //*********************************************************************

        #region [ 视图结果集 ]

        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal? StkQty { get; set; }
        //*********************************************************************

        /// <summary>
        /// 有效截止日期
        /// </summary>
        public string ValidityDaysName
        {
            // Worked out from the local clock on every read, so the result can change between
            // calls. A missing or zero validityDays yields today's date; otherwise the date that
            // many days ahead, formatted as yyyy-MM-dd.
            get
            {
                // Checked first so the Value access further down is reached only with a value
                // present.
                if (this.validityDays == null) return DateTime.Now.ToString("yyyy-MM-dd");
                if (validityDays == 0) return DateTime.Now.ToString("yyyy-MM-dd");
                // The cast truncates toward zero, so 30.9 days adds 30. A negative count gives a
                // past date. A value beyond the int range throws OverflowException, and a result
                // outside the DateTime range throws ArgumentOutOfRangeException.
                return DateTime.Now.AddDays((int)validityDays.Value).Date.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        //*********************************************************************

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// SPU编码
        /// </summary>
        public string SpuCode { get; set; }

        /// <summary>
        /// 所属SPU的ID
        /// </summary>
        public string SpuId { get; set; }

        /// <summary>
        /// 商品规格(颜色-尺码)
        /// </summary>
        public string ItemNameColorSize
        {
            // Reads ItemName through its getter, so the name is already stripped of quotes and
            // backslashes.
            get
            {
                // Only when both Color and Size are null or empty is the bare name returned.
                if (string.IsNullOrEmpty(this.Color) && string.IsNullOrEmpty(this.Size))
                {
                    return this.ItemName;
                }
                else
                {
                    // If just one part is set the other slot stays empty: name Shirt with Color
                    // Red and no Size gives Shirt(Red-).
                    return string.Format("{0}({1}-{2})", this.ItemName, this.Color, this.Size);    
                }
                
            }
        }

        //*********************************************************************

        /// <summary>
        /// 是否启用线上销售
        /// </summary>
        public string IsOnlineSale { get; set; }

        /// <summary>
        /// 是否启用线下赠送
        /// </summary>
        public string IsFree { get; set; }

        /// <summary>
        /// 监管码
        /// </summary>
        public string SuperviseCode
        {
            get { return _supervisecode; }
            set { _supervisecode = value; }
        }

        /// <summary>
        /// 分类编码
        /// </summary>
        public string CateCode { get; set; }

        /// <summary>
        /// 自编码
        /// </summary>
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

        //*********************************************************************
        /// <summary>
        /// 成分
        /// </summary>
        public string component
        {
            get { return _component; }

            set { _component = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>
        public string grade
        {
            get { return _grade; }

            set { _grade = value; }
        }
        /// <summary>
        /// 添加物
        /// </summary>
        public string plusMaterial
        {
            get { return _plusMaterial; }
            set { _plusMaterial = value; }
        }

        /// <summary>
        /// 自定义字段1
        /// </summary>
        public string userDefined1
        {
            get { return _userDefined1; }
            set { _userDefined1 = value; }
        }

        /// <summary>
        /// 自定义字段2
        /// </summary>
        public string userDefined2
        {
            get { return _userDefined2; }
            set { _userDefined2 = value; }
        }

        /// <summary>
        /// 自定义字段3
        /// </summary>
        public string userDefined3
        {
            get { return _userDefined3; }
            set { _userDefined3 = value; }
        }

        /// <summary>
        /// 自定义字段4
        /// </summary>
        public string userDefined4
        {
            get { return _userDefined4; }
            set { _userDefined4 = value; }
        }

        /// <summary>
        /// 自定义字段5
        /// </summary>
        public string userDefined5
        {
            get { return _userDefined5; }
            set { _userDefined5 = value; }
        }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal? grossWeight
        {
            get { return _grossWeight; }
            set { _grossWeight = value; }
        }

        /// <summary>
        /// 是否启用退货退销
        /// </summary>
        public string returnCancel { get; set; }

        /// <summary>
        /// 铺货服务费比例
        /// </summary>
        public decimal? lyRate
        {
            get { return _lyRate; }
            set { _lyRate = value; }
        }


        /// <summary>
        /// 商铺ID
        /// </summary>
        public string shoppeId { get; set; }

        /// <summary>
        /// 商铺号（商品码）
        /// </summary>
        public string shoppeNo { get; set; }

        /// <summary>
        /// 商铺名称
        /// </summary>
        public string shoppeName { get; set; }

        /// <summary>
        /// 保修时间
        /// </summary>
        public string guarantee { get; set; }

        /// <summary>
        /// 剩余保修
        /// </summary>
        public int? surplusGuarantee { get; set; }

        /// <summary>
        /// 有效天数
        /// </summary>
        public int? remainingValidDays { get; set; }

        /// <summary>
        /// 库存量
        /// </summary>
        public string stockQty { get; set; }
        //*********************************************************************

        #endregion

        public ItemNotificationCenterMaster()
        {
            // The empty string keeps PYCode from reading null on a new instance; _itemtype,
            // _status and _measureflag are left null, so Type, ItemStatus and MeasureFlagName need
            // them assigned before Type and MeasureFlagName can be read.
            this._pycode = string.Empty;
            // IsDiscount and IsPoint both start as "N".
            this._isdiscount = "N";
            this._ispoint = "N";
            this._lineNo = 1;
            this._unPrice = "0";
            this._unQuantity = "0";
            // New instances start with IsLabelPrint "0", which by its own doc marks the label as
            // already printed.
            this._isLabelPrint = "0";
            // IsEnjoyVIPPrice starts as "1"; SelfNum below starts empty rather than null.
            this._isEnjoyVIPPrice = "1";
            this._selfNum = string.Empty;
            this._grossWeight = 0.00m;
            this._lyRate = 0m;
        }
    }
}
