/*
 * Holds one product master record: identity and codes, prices, stock limits, colour and size
 * settings, audit fields, and many display and helper values in a trailing region. Most members
 * are plain field-backed or auto properties with no validation. Six read-only properties derive
 * typed values on every read: ItemTypes, ColorSizeTypeN, FlagType, PriceQtyType and SamePrice each
 * map a raw string code, and ImageName comes from defaultImagePath. In the five code mappings an
 * unrecognized value falls back to a starting default, except in ColorSizeTypeN, which sends it to
 * S. None of the six throws on null.
 */
using System;
using System.Linq;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 实体类ItemSpuMaster 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ItemSpuMaster
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 商品编号
        /// </summary>
        private string _spucode;
        /// <summary>
        /// 商品全称
        /// </summary>
        private string _spuname;
        /// <summary>
        /// 商品简拼
        /// </summary>
        private string _pycode;
        /// <summary>
        /// 规格型号
        /// </summary>
        private string _specification;
        /// <summary>
        /// 单位ID
        /// </summary>
        private string _unitid;
        /// <summary>
        /// 分类ID
        /// </summary>
        private string _categoryid;
        /// <summary>
        /// 品牌ID
        /// </summary>
        private string _brandid;
        /// <summary>
        /// 供应商ID
        /// </summary>
        private string _vendorid;
        /// <summary>
        /// 产地
        /// </summary>
        private string _placeorigin;
        /// <summary>
        /// 进价
        /// </summary>
        private decimal _purchaseprice;
        /// <summary>
        /// 零售价
        /// </summary>
        private decimal _retailprice;
        /// <summary>
        /// 包装因子
        /// </summary>
        private decimal _packfactor;
        /// <summary>
        /// 折扣方式
        /// </summary>
        private string _deducttype;
        /// <summary>
        /// 商品折扣
        /// </summary>
        private decimal _deductvalue;
        /// <summary>
        /// 状态
        /// </summary>
        private string _status;
        /// <summary>
        /// 是否颜色尺码
        /// </summary>
        private string _iscolorsize;
        /// <summary>
        /// 是否颜色尺码
        /// </summary>
        private string _colorsizeplan;
        /// <summary>
        /// 颜色分组id
        /// </summary>
        private string _colorgroupid;
        /// <summary>
        /// 选择颜色编码
        /// </summary>
        private string _colorcodelist;
        /// <summary>
        /// 选择颜色名称
        /// </summary>
        private string _colornamelist;
        /// <summary>
        /// 选择颜色分组id
        /// </summary>
        private string _sizegroupid;
        /// <summary>
        /// 选择尺码编码
        /// </summary>
        private string _sizecodelist;
        /// <summary>
        /// 选择尺码名称
        /// </summary>
        private string _sizenamelist;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 是否库存管理0:否1：是 2：序列号管理
        /// </summary>
        private int _isstock;
        /// <summary>
        /// 计量方式
        /// </summary>
        private string _measureflag;
        /// <summary>
        /// 是否计点
        /// </summary>
        private string _ispoint;
        /// <summary>
        /// 积点值
        /// </summary>
        private int _pointvalue;
        /// <summary>
        /// 是否删除
        /// </summary>
        private int _isdelete;
        /// <summary>
        /// 是否上传0:否，1：是
        /// </summary>
        private int _isupload;

        /// <summary>
        /// 主键
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string SpuCode
        {
            get { return _spucode; }
            set { _spucode = value; }
        }
        /// <summary>
        /// 商品全称
        /// </summary>
        public string SpuName
        {
            get { return _spuname; }
            set { _spuname = value; }
        }
        /// <summary>
        /// 商品简拼
        /// </summary>
        public string PyCode
        {
            get { return _pycode; }
            set { _pycode = value; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specification
        {
            get { return _specification; }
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
        /// 分类ID
        /// </summary>
        public string CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string BrandId
        {
            get { return _brandid; }
            set { _brandid = value; }
        }
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string VendorCode
        {
            // VendorCode and VendorName are auto-properties with no backing field, unlike VendorId
            // beside them. Nothing keeps the three consistent, so setting VendorId leaves the code
            // and name as they were.
            get;
            set;

        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string VendorId
        {
            get { return _vendorid; }
            set { _vendorid = value; }
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string VendorName
        {
            get;
            set;
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string PlaceOrigin
        {
            get { return _placeorigin; }
            set { _placeorigin = value; }
        }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal PurchasePrice
        {
            // Non-nullable decimal, so an unset price reads 0 and cannot be told from a real zero;
            // the same holds for RetailPrice, PackFactor and DeductValue.
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public ItemsType ItemTypes
        {
            // The comparison ignores case. "N", "n", null or "" give Normal; "G" or "g" gives
            // CombineFree; "S" or "s" gives CombineFixed. The three tests are separate ifs rather
            // than an else chain, which works because the codes exclude each other. string.Compare
            // accepts a null ItemType without throwing.
            get
            {
                // This starting value is also the result for any unmapped code, e.g. "X" returns
                // Normal, so changing it changes every unknown ItemType.
                ItemsType sateType = ItemsType.Normal;
                if (string.IsNullOrEmpty(this.ItemType) || string.Compare(this.ItemType, "N", true) == 0)
                {
                    sateType = ItemsType.Normal;
                }
                if (string.Compare(this.ItemType, "G", true) == 0)
                {
                    sateType = ItemsType.CombineFree;
                }
                if (string.Compare(this.ItemType, "S", true) == 0)
                {
                    // Here "S" means CombineFixed, while the same letter in MeasureFlag means
                    // WeightMeasure; each property reads its letters independently.
                    sateType = ItemsType.CombineFixed;
                }
                return sateType;
            }
        }

        /// <summary>
        /// 包装因子
        /// </summary>
        public decimal PackFactor
        {
            get { return _packfactor; }
            set { _packfactor = value; }
        }
        /// <summary>
        /// 折扣方式
        /// 0:折扣率，1：折扣金额
        /// </summary>
        public string DeductType
        {
            // Plain string; nothing here checks it against the 0/1 codes, and DeductValue only
            // makes sense together with this code.
            get { return _deducttype; }
            set { _deducttype = value; }
        }
        /// <summary>
        /// 商品折扣
        /// </summary>
        public decimal DeductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// 是否颜色尺码
        /// </summary>
        public string IsColorSize
        {
            get { return _iscolorsize; }
            set { _iscolorsize = value; }
        }
        /// <summary>
        /// 是否颜色尺码
        /// </summary>
        public ColorSizeType ColorSizeTypeN
        {
            // Unlike ItemTypes, this uses ordinal, case-sensitive Equals. Null, "" or "N" give N
            // and "Y" gives Y. Everything else, including lowercase "y" or "n", gives S, so S acts
            // as the catch-all rather than one specific code.
            get
            {
                var pyN = ColorSizeType.N;
                if (string.IsNullOrEmpty(this.IsColorSize) || this.IsColorSize.Equals("N"))
                {
                    pyN = ColorSizeType.N;
                }
                else if (this.IsColorSize.Equals("Y"))
                {
                    pyN = ColorSizeType.Y;
                }
                else
                {
                    // Reached for every non-empty value other than exact "N" and "Y"; "s", "X" and
                    // "y" all land here.
                    pyN = ColorSizeType.S;
                }
                return pyN;
            }
        }
        /// <summary>
        /// 是否颜色尺码
        /// </summary>
        public string ColorSizePlan
        {
            get { return _colorsizeplan; }
            set { _colorsizeplan = value; }
        }
        /// <summary>
        /// 颜色分组id
        /// </summary>
        public string ColorGroupId
        {
            get { return _colorgroupid; }
            set { _colorgroupid = value; }
        }
        /// <summary>
        /// 选择颜色编码
        /// </summary>
        public string ColorCodeList
        {
            // Colour codes are held as one string; this class neither splits it nor checks it
            // against ColorNameList.
            get { return _colorcodelist; }
            set { _colorcodelist = value; }
        }
        /// <summary>
        /// 选择颜色名称
        /// </summary>
        public string ColorNameList
        {
            get { return _colornamelist; }
            set { _colornamelist = value; }
        }
        /// <summary>
        /// 选择颜色分组id
        /// </summary>
        public string SizeGroupId
        {
            get { return _sizegroupid; }
            set { _sizegroupid = value; }
        }
        /// <summary>
        /// 选择尺码编码
        /// </summary>
        public string SizeCodeList
        {
            get { return _sizecodelist; }
            set { _sizecodelist = value; }
        }
        /// <summary>
        /// 选择尺码名称
        /// </summary>
        public string SizeNameList
        {
            get { return _sizenamelist; }
            set { _sizenamelist = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 是否库存管理0:否1：是 2：序列号管理
        /// </summary>
        public int IsStock
        {
            get { return _isstock; }
            set { _isstock = value; }
        }

        /// <summary>
        /// 计量方式
        /// </summary>
        public string MeasureFlag
        {
            get { return _measureflag; }
            set { _measureflag = value; }
        }

        /// <summary>
        /// 计量方式
        /// </summary>
        public MeasureFlagType FlagType
        {
            // Case-insensitive like ItemTypes. "P", null or "" give Normal, "Z" gives HalfPrice,
            // "S" gives WeightMeasure and "J" gives LengthMeasure. So "s" yields WeightMeasure,
            // while an unknown code such as "K" keeps the Normal set first.
            get
            {
                MeasureFlagType sateType = MeasureFlagType.Normal;
                if (string.IsNullOrEmpty(this.MeasureFlag) || string.Compare(this.MeasureFlag, "P", true) == 0)
                {
                    sateType = MeasureFlagType.Normal;
                }
                if (string.Compare(this.MeasureFlag, "Z", true) == 0)
                {
                    sateType = MeasureFlagType.HalfPrice;
                }
                // The four tests are independent ifs; since each compares against a different
                // letter, at most one can match.
                if (string.Compare(this.MeasureFlag, "S", true) == 0)
                {
                    sateType = MeasureFlagType.WeightMeasure;
                }
                if (string.Compare(this.MeasureFlag, "J", true) == 0)
                {
                    sateType = MeasureFlagType.LengthMeasure;
                }
                return sateType;
            }
        }

        /// <summary>
        /// 是否计点
        /// </summary>
        public string IsPoint
        {
            // String flag kept beside the int PointValue; this class does not tie PointValue to
            // IsPoint.
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        /// <summary>
        /// 积点值
        /// </summary>
        public int PointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 是否上传0:否，1：是
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 期初数量
        /// </summary>
        private decimal _initstock;
        /// <summary>
        /// Non-nullable, so a new record starts at 0. MinStock and MaxStock below are nullable and
        /// start as null, which lets callers tell an unset limit from a limit of 0.
        /// </summary>
        public decimal InitStock
        {
            get
            {
                return _initstock;
            }
            set
            {
                _initstock = value;
            }
        }
        /// <summary>
        ///最小库存标准
        /// </summary>
        private decimal? _minstock;
        /// <summary>
        /// No check here that MinStock is at most MaxStock; either may be set alone.
        /// </summary>
        public decimal? MinStock
        {
            get
            {
                return _minstock;
            }
            set
            {
                _minstock = value;
            }
        }
        /// <summary>
        ///最大库存标准
        /// </summary>
        private decimal? _maxstock;
        public decimal? MaxStock
        {
            get
            {
                return _maxstock;
            }
            set
            {
                _maxstock = value;
            }
        }
        /// <summary>
        ///享受会员价
        /// </summary>
        private string _isenjoyvipprice;
        /// <summary>
        /// Kept as raw text with no typed accessor like SamePrice, so callers compare its string
        /// value themselves.
        /// </summary>
        public string IsEnjoyVIPPrice
        {
            get
            {
                return _isenjoyvipprice;
            }
            set
            {
                _isenjoyvipprice = value;
            }
        }
        /// <summary>
        ///零售价计算价格
        /// </summary>
        private decimal _vipprice1;
        /// <summary>
        /// VipPrice1 is a plain decimal that reads 0 when unset, while VipPrice2 to VipPrice5 are
        /// nullable and read null. Code that treats all five alike has to handle both cases.
        /// </summary>
        public decimal VipPrice1
        {
            get
            {
                return _vipprice1;
            }
            set
            {
                _vipprice1 = value;
            }
        }
        /// <summary>
        ///零售价计算价格
        /// </summary>
        private decimal? _vipprice2;
        public decimal? VipPrice2
        {
            get
            {
                return _vipprice2;
            }
            set
            {
                _vipprice2 = value;
            }
        }
        /// <summary>
        ///零售价计算价格
        /// </summary>
        private decimal? _vipprice3;
        public decimal? VipPrice3
        {
            get
            {
                return _vipprice3;
            }
            set
            {
                _vipprice3 = value;
            }
        }
        /// <summary>
        ///零售价计算价格
        /// </summary>
        private decimal? _vipprice4;
        public decimal? VipPrice4
        {
            get
            {
                return _vipprice4;
            }
            set
            {
                _vipprice4 = value;
            }
        }
        /// <summary>
        ///零售价计算价格
        /// </summary>
        private decimal? _vipprice5;
        public decimal? VipPrice5
        {
            get
            {
                return _vipprice5;
            }
            set
            {
                _vipprice5 = value;
            }
        }
        /// <summary>
        ///批发计算价1
        /// </summary>
        private decimal _wholeprice1;
        /// <summary>
        /// Same split as the VIP prices: WholePrice1 defaults to 0, WholePrice2 to WholePrice5
        /// default to null.
        /// </summary>
        public decimal WholePrice1
        {
            get
            {
                return _wholeprice1;
            }
            set
            {
                _wholeprice1 = value;
            }
        }
        /// <summary>
        ///批发计算价1
        /// </summary>
        private decimal? _wholeprice2;
        public decimal? WholePrice2
        {
            get
            {
                return _wholeprice2;
            }
            set
            {
                _wholeprice2 = value;
            }
        }
        /// <summary>
        ///批发计算价1
        /// </summary>
        private decimal? _wholeprice3;
        public decimal? WholePrice3
        {
            get
            {
                return _wholeprice3;
            }
            set
            {
                _wholeprice3 = value;
            }
        }
        /// <summary>
        ///批发计算价1
        /// </summary>
        private decimal? _wholeprice4;
        public decimal? WholePrice4
        {
            get
            {
                return _wholeprice4;
            }
            set
            {
                _wholeprice4 = value;
            }
        }
        /// <summary>
        ///批发计算价1
        /// </summary>
        private decimal? _wholeprice5;
        public decimal? WholePrice5
        {
            get
            {
                return _wholeprice5;
            }
            set
            {
                _wholeprice5 = value;
            }
        }
        /// <summary>
        /// 价格组Id
        /// </summary>
        public string SpecsGroupId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// Audit times and user ids are stored as strings; no date parsing or format check happens
        /// in this class.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdtime;
            }
            set
            {
                _createdtime = value;
            }
        }
        /// <summary>
        /// 创建人Id
        /// </summary>
        private string _createdby;
        public string CreatedBy
        {
            get
            {
                return _createdby;
            }
            set
            {
                _createdby = value;
            }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        private string _lastupdatetime;
        public string LastUpdateTime
        {
            get
            {
                return _lastupdatetime;
            }
            set
            {
                _lastupdatetime = value;
            }
        }
        /// <summary>
        /// 修改人Id
        /// </summary>
        private string _lastupdateby;
        public string LastUpdateBy
        {
            get
            {
                return _lastupdateby;
            }
            set
            {
                _lastupdateby = value;
            }
        }

        #region 未保存到数据库需要
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// 顺序号
        /// </summary>
        public int SortNo { get; set; }
        /// <summary>
        /// 商品类别编码
        /// </summary>
        public string CateCode { get; set; }
        /// <summary>
        /// 商品类别名称
        /// </summary>
        public string CateName { get; set; }
        /// <summary>
        /// 商品单位名称
        /// </summary>
        public string UName { get; set; }
        /// <summary>
        /// 商品单位名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 是否颜色尺码名称
        /// </summary>
        public string IsColorSizeName { get; set; }
        /// <summary>
        /// 是否积点名称
        /// </summary>
        public string IsPointName { get; set; }
        /// <summary>
        /// 是否颜色类型名称
        /// </summary>
        public string ColorSizePlanName { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string StatusName { get; set; }
        /// <summary>
        /// 商品类型名称 
        /// </summary>
        public string ItemTypeName { get; set; }
        /// <summary>
        /// 临时数量
        /// </summary>
        public string Qty { get; set; }
        /// <summary>
        /// 网上销售（是：Y，否：N）
        /// </summary>
        public string IsOnlineSale { get; set; }
        /// <summary>
        /// 是否赠品(是：Y，否：N)
        /// </summary>
        public string IsFree { get; set; }
        /// <summary>
        /// 商品原条码
        /// </summary>
        public string SelfNum { get; set; }
        /// <summary>
        /// 默认采购商品
        /// </summary>
        public int isDefault { get; set; } = 1;
        /// <summary>
        /// 是否保证金商品  0：否  1：是
        /// </summary>
        public int isDeposit { get; set; } = 1;
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate { get; set; }
        /// <summary>
        /// 有效天数
        /// </summary>
        public string ValidityDays { get; set; }
        /// <summary>
        /// 首字母
        /// </summary>
        public string FirstWord { get; set; }
        /// <summary>
        /// 最低售价
        /// </summary>
        public decimal MinPrice { get; set; }
        /// <summary>
        /// 成分
        /// </summary>
        public string component { get; set; }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal grossWeight { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public string grade { get; set; }
        /// <summary>
        /// 添加剂
        /// </summary>
        public string plusMaterial { get; set; }
        /// <summary>
        /// 自定义1
        /// </summary>
        public string userDefined1 { get; set; }
        /// <summary>
        /// 自定义2
        /// </summary>
        public string userDefined2 { get; set; }
        /// <summary>
        /// 自定义3
        /// </summary>
        public string userDefined3 { get; set; }
        /// <summary>
        /// 自定义4
        /// </summary>
        public string userDefined4 { get; set; }
        /// <summary>
        /// 自定义5
        /// </summary>
        public string userDefined5 { get; set; }
        /// <summary>
        /// 标记状态
        /// </summary>
        public DataState ObjectState
        {
            // Left unset, it holds whichever DataState member has the value 0.
            get;
            set;
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName {
            // The name comes from defaultImagePath, not from ImagePath. "img/items/a.png" gives
            // "a.png" and "a.png" is returned whole. "/a.png", whose only slash is at index 0,
            // fails the greater-than-zero test and is also returned whole, while "dir/" gives "".
            // Only '/' counts as a separator, so "dir\a.png" comes back unchanged, and null stays
            // null.
            get
            {
                string imageName = defaultImagePath;
                if (!string.IsNullOrEmpty(imageName) && imageName.Contains("/") && imageName.LastIndexOf("/") > 0)
                {
                    // Adding 1 skips the slash itself: in "img/items/a.png" the last slash is at
                    // index 9, so the result starts at index 10.
                    return imageName.Substring(imageName.LastIndexOf("/") + 1);
                }

                return imageName;
            }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// The only input to ImageName; ImagePath is independent of it.
        /// </summary>
        public string defaultImagePath { get; set; }  // 默认商品图片
        public string shoppeId { get; set; }
        public string shoppeNo { get; set; }
        public string shoppeName { get; set; }
        /// <summary>
        /// Starts at 0 on a new instance; no range or rounding check applies.
        /// </summary>
        public decimal lyRate { get; set; } = 0;
        public string exCode { get; set; }     // 产地编码
        public string exName { get; set; }     // 产地名称
        /// <summary>
        /// 层数
        /// </summary>
        public int IsMultiPackage { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public byte[] ItemImageValue { get; set; }
        /// <summary>
        /// 商品图片名称
        /// </summary>
        public string ItemImageName { get; set; }
        /// <summary>
        /// PDT类型
        /// </summary>
        public string UnPrice { get; set; } = "0";
        /// <summary>
        /// Unquantity
        /// </summary>
        public string UnQuantity { get; set; } = "0";
        /// <summary>
        /// PDT类型
        /// </summary>
        public UnPriceQtyType PriceQtyType
        {
            // UnPrice and UnQuantity both start as "0", so a new record gives Default. The four
            // ifs cover the pairs 0/0 Default, 1/0 UnPrice, 0/1 UnQuantity and 1/1 HalfPrice, and
            // at most one can match since each tests an exact pair. Any other value in either
            // field, such as UnPrice "2" or null, matches none and keeps Default.
            get
            {
                UnPriceQtyType sateType = UnPriceQtyType.Default;
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0)
                {
                    sateType = UnPriceQtyType.Default;
                }
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0)
                {
                    sateType = UnPriceQtyType.UnPrice;
                }
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0)
                {
                    sateType = UnPriceQtyType.UnQuantity;
                }
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0)
                {
                    sateType = UnPriceQtyType.HalfPrice;
                }
                return sateType;
            }
        }

        /// <summary>
        /// 是否打印价签 0：不打印  1：打印
        /// </summary>
        public string IsLabelPrint { get; set; } = "0";
        /// <summary>
        /// 计重商品类型
        /// </summary>
        public string ElecPLU { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 自定义字段4
        /// </summary>
        public string Define4 { get; set; }         // 自定义4
        /// <summary>
        /// 客户生产日期
        /// </summary>
        public string CustProductionDate { get; set; }  // 客户生产日期
        /// <summary>
        /// 内部编码
        /// </summary>
        public string InternalCode { get; set; }        // 内部编码
        /// <summary>
        /// 立式秤属性
        /// </summary>
        public string dynamicAttr { get; set; }
        /// <summary>
        /// 是否允许变价
        /// </summary>
        public string isAlterItemPrice { get; set; }
        /// <summary>
        /// 吊挂标签打印设置
        /// </summary>
        public string printLabSeting { get; set; }
        /// <summary>
        /// 厨房单打印类型： 0：全部  1：批量打印、2：套餐打印
        /// </summary>
        public string printKitSeting { get; set; }
        /// <summary>
        /// 是否一样价格
        /// </summary>
        public string isSamePrice { get; set; } = "1";
        /// <summary>
        /// 一样价格
        /// </summary>
        public bool SamePrice
        {
            // isSamePrice starts as "1", so a new record reads true. Null, "" and "1" give true
            // and "0" gives false. Any other value such as "2" also gives true, because the
            // starting value is never replaced.
            get
            {
                bool priceBol = true;
                if (string.IsNullOrEmpty(this.isSamePrice) || string.Compare(this.isSamePrice, "1", true) == 0)
                {
                    priceBol = true;
                }
                else if (string.Compare(this.isSamePrice, "0", true) == 0)
                {
                    priceBol = false;
                }
                return priceBol;
            }
        }
        /// <summary>
        ///集团业态
        /// </summary>
        public string businessCode { get; set; }
        /// <summary>
        /// 门店商品收藏Id
        /// </summary>
        public string spufavoriteId { get; set; }
        /// <summary>
        /// 填单收藏排序号
        /// </summary>
        public string spufavoriteSeqNo { get; set; }
        /// <summary>
        /// 排行榜统计当日数量
        /// </summary>
        public string dayQty { get; set; }
        /// <summary>
        /// 重消数量 总金额重置时间
        /// </summary>
        public string reSalesQty { get; set; }
        #endregion
    }
}
