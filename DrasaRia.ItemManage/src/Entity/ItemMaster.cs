/*
 * Holds one sellable item record: identity and codes, names, unit, pricing tiers, stock limits,
 * packaging, measure and point codes, printing and promotion state, and many values bound to
 * screens. Most members are plain get/set pairs over private fields, public fields or
 * auto-properties, and nothing validates what loaders or screens write. A small set of read-only
 * properties turn stored code strings into enum values or display labels, build an expiry-date
 * text and a size sort key; these are recomputed on every read and never stored. Several text
 * getters strip double quotes and backslashes when read, while the stored value keeps them.
 * Parallel values, such as a decimal price and its double "Show" copy, are not linked, so callers
 * set each one themselves.
 */
using DrasaRia.API;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Being serializable, binary serialization copies every instance field, including the hidden
    /// backing fields of the auto-properties, and skips the computed read-only properties, which
    /// rebuild their values when read. A new field whose type is not serializable would make
    /// serializing the whole item fail unless it is marked [NonSerialized].
    /// </summary>
    [Serializable]
    public class ItemMaster
    {
        /// <summary>
        /// Backing fields for the hand-written properties below. Each setter stores the value
        /// exactly as given, with no null, range or format checks, and reference-type fields stay
        /// null until something sets them.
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
        /// Prices are non-nullable decimals, so a price that was never set reads 0, the same as one
        /// set to 0 on purpose; nothing in the class tells the two cases apart.
        /// </summary>
        private decimal _purchaseprice;
        private decimal _retailprice;
        private decimal _minprice;
        private decimal _vipprice1;
        private decimal _vipprice2;
        private decimal _vipprice3;
        private decimal _vipprice4;
        private decimal _vipprice5;
        /// <summary>
        /// Flag and code fields like this one are free strings; nothing in the class limits them to
        /// the letters named in the property comments.
        /// </summary>
        private string _isdiscount;
        private string _itemtype;
        private decimal _packfactor;
        private string _deducttype;
        private decimal _deductvalue;
        /// <summary>
        /// Read by ValidityDaysName, which adds only the whole-day part of this value to the
        /// production date.
        /// </summary>
        private decimal _validitydays;
        private string _status;
        private string _iscolorsize;
        private string _firstword;
        private string _remark;
        private int _isstock;
        /// <summary>
        /// Raw measure code; FlagType and MeasureFlagName each decode it with their own rules, so
        /// one code can map to different results in the two.
        /// </summary>
        private string _measureflag;
        private string _imagename;
        private string _imagepath;
        /// <summary>
        /// Kept as text; ValidityDaysName parses it with DateTime.TryParse, which follows the
        /// current culture's date format.
        /// </summary>
        private string _productiondate;
        private int _pointvalue;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private int _lineNo;
        private decimal _initstock;
        /// <summary>
        /// Nullable stock values: null means no value was given, while 0 is a real value, so a
        /// MinStock of 0 and a MinStock of null are different states.
        /// </summary>
        private decimal? _minstock;
        private decimal? _maxstock;
        private decimal? _qty;
        /// <summary>
        /// Public field behind CateName; code may write it directly or through the property, and
        /// both reach the same storage.
        /// </summary>
        public string _cateName;
        private string _vendorid;
        private string _define1;
        private string _define2;
        private string _define3;
        private string _define4;
        private int _isSys;
        private int _isMultiPackage;
        /// <summary>
        /// The public fields from _isStatus down to _itemImageName each back the property of the
        /// same name; a direct write skips the property but changes the same value the property
        /// returns.
        /// </summary>
        public string _isStatus;
        public string _pid;
        public string _pItemId;
        public string _pageStatus;
        public string _itemId;
        public int _isMultiPackages;
        public int _printCount;
        /// <summary>
        /// Holds an array reference, and ItemImageValue hands out this same array, so changing its
        /// bytes through any reader changes the image data held by the item.
        /// </summary>
        public byte[] _itemImageValue;
        public string _itemImageName;
        private string _isLabelPrint;
        private string _isEnjoyVIPPrice;
        /// <summary>
        /// Public and backs OldItemCode; the class never compares it with ItemCode.
        /// </summary>
        public string _oldItemCode;
        public decimal _price;
        public string _reimType;
        public string _isChain;
        /// <summary>
        /// Backs WholePrice1, which reads 0 when unset, while WholePrice2 to WholePrice5 are
        /// nullable auto-properties that read null when unset. WholePrice1Show is a separate double
        /// that nothing here updates.
        /// </summary>
        private decimal _wholeprice1;
        /// <summary>
        /// _dcolor and _dsize back Color and Size; the size also drives SizeOrderBy, and both feed
        /// ItemNameColorSize.
        /// </summary>
        private string _dcolor;
        private string _dsize;
        private decimal _orgPrice1;
        /// <summary>
        /// The adjusted price is kept as text, unlike the decimal price fields; nothing here parses
        /// it or checks it against any price.
        /// </summary>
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
        /// <summary>
        /// Backs lyRate as a plain decimal; no member here applies it to any price.
        /// </summary>
        private decimal _lyRate;
        private string _internalCode;
        private string _dynamicAttr;
        private string _isDefault;
        private string _styleid;
        private string _sysupdatetime;
        private string _bqPrintedTime;
        /// <summary>
        /// Text retail price behind lsRetailPrice. It is separate from the decimal _retailprice,
        /// and nothing here keeps the two equal.
        /// </summary>
        private string _lsretailprice;
        /// <summary>
        /// Nullable default quantity behind xsqty: null when unset, which callers can tell apart
        /// from an explicit 0.
        /// </summary>
        private decimal? _xsqty;
        /// <summary>
        /// 商品Id
        /// </summary>
        public string Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        /// <summary>
        /// 店铺Id
        /// </summary>
        public string StoreId
        {
            get
            {
                return this._storeId;
            }
            set
            {
                this._storeId = value;
            }
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get
            {
                return this._itemcode;
            }
            set
            {
                this._itemcode = value;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get
            {
                // Every read returns the text with all double quotes and backslashes removed,
                // while the field keeps them. For example, a stored A"B\C reads as ABC. Null and
                // empty values are returned as they are. Reading the value and writing it back
                // removes those characters for good. FullName, PYCode, Specification, PlaceOrigin,
                // FirstWord and Remark follow the same rule.
                if (!string.IsNullOrEmpty(this._itemname))
                {
                    return this._itemname.Replace("\"", "").Replace("\\", "");
                }
                return this._itemname;
            }
            set
            {
                this._itemname = value;
            }
        }
        /// <summary>
        /// 商品全称
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(this._fullname))
                {
                    return this._fullname.Replace("\"", "").Replace("\\", "");
                }
                return this._fullname;
            }
            set
            {
                this._fullname = value;
            }
        }
        /// <summary>
        /// 助记码
        /// </summary>
        public string PYCode
        {
            get
            {
                if (!string.IsNullOrEmpty(this._pycode))
                {
                    return this._pycode.Replace("\"", "").Replace("\\", "");
                }
                return this._pycode;
            }
            set
            {
                this._pycode = value;
            }
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string Specification
        {
            get
            {
                if (!string.IsNullOrEmpty(this._specification))
                {
                    return this._specification.Replace("\"", "").Replace("\\", "");
                }
                return this._specification;
            }
            set
            {
                this._specification = value;
            }
        }
        /// <summary>
        /// 单位Id
        /// </summary>
        public string UnitId
        {
            get
            {
                return this._unitid;
            }
            set
            {
                this._unitid = value;
            }
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName
        {
            get
            {
                return this._unitname;
            }
            set
            {
                this._unitname = value;
            }
        }
        /// <summary>
        /// 系统单位名称
        /// </summary>
        public string UName { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        public string PlaceOrigin
        {
            get
            {
                if (!string.IsNullOrEmpty(this._placeorigin))
                {
                    return this._placeorigin.Replace("\"", "").Replace("\\", "");
                }
                return this._placeorigin;
            }
            set
            {
                this._placeorigin = value;
            }
        }
        /// <summary>
        /// 类别Id
        /// </summary>
        public string CategoryId
        {
            get
            {
                return this._categoryid;
            }
            set
            {
                this._categoryid = value;
            }
        }
        /// <summary>
        /// 品牌Id
        /// </summary>
        public string BrandId
        {
            get
            {
                return this._brandid;
            }
            set
            {
                this._brandid = value;
            }
        }
        /// <summary>
        /// 参考进价
        /// </summary>
        public decimal PurchasePrice
        {
            // Decimal price with a separate double PurchasePriceShow. Setting one leaves the other
            // unchanged, and a double copy may not hold the exact decimal value, since a value
            // such as 0.1 has no exact double form.
            get
            {
                return this._purchaseprice;
            }
            set
            {
                this._purchaseprice = value;
            }
        }
        /// <summary>
        /// 参考进价(前台)
        /// </summary>
        public double PurchasePriceShow { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice
        {
            // Same split as PurchasePrice: RetailPriceShow is a separate double that this property
            // never reads or updates.
            get
            {
                return this._retailprice;
            }
            set
            {
                this._retailprice = value;
            }
        }
        /// <summary>
        /// 零售价(前台)
        /// </summary>
        public double RetailPriceShow { get; set; }
        /// <summary>
        /// 最低价
        /// </summary>
        public decimal MinPrice
        {
            // MinPrice and MinPriceShow are likewise independent, and no member here checks
            // RetailPrice or any other price against MinPrice.
            get
            {
                return this._minprice;
            }
            set
            {
                this._minprice = value;
            }
        }
        /// <summary>
        /// 最低价(前台)
        /// </summary>
        public double MinPriceShow { get; set; }
        /// <summary>
        /// 会员折扣价1
        /// </summary>
        public decimal VipPrice1
        {
            // Only VipPrice1 has a double Show partner; VipPrice2 to VipPrice5 exist only as
            // decimals.
            get
            {
                return this._vipprice1;
            }
            set
            {
                this._vipprice1 = value;
            }
        }
        /// <summary>
        /// 会员折扣价1(前台)
        /// </summary>
        public double VipPrice1Show { get; set; }
        /// <summary>
        /// 会员折扣价2
        /// </summary>
        public decimal VipPrice2
        {
            get
            {
                return this._vipprice2;
            }
            set
            {
                this._vipprice2 = value;
            }
        }
        /// <summary>
        /// 会员折扣价3
        /// </summary>
        public decimal VipPrice3
        {
            get
            {
                return this._vipprice3;
            }
            set
            {
                this._vipprice3 = value;
            }
        }
        /// <summary>
        /// 会员折扣价4
        /// </summary>
        public decimal VipPrice4
        {
            get
            {
                return this._vipprice4;
            }
            set
            {
                this._vipprice4 = value;
            }
        }
        /// <summary>
        /// 会员折扣价5
        /// </summary>
        public decimal VipPrice5
        {
            get
            {
                return this._vipprice5;
            }
            set
            {
                this._vipprice5 = value;
            }
        }
        /// <summary>
        /// 是否折扣
        /// </summary>
        public string IsDiscount
        {
            // Stored and returned as given; no other member of the class reads it.
            get
            {
                return this._isdiscount;
            }
            set
            {
                this._isdiscount = value;
            }
        }
        /// <summary>
        /// 商品类型，N（普通商品）,G（组合商品）
        /// </summary>
        public string ItemType
        {
            get
            {
                return this._itemtype;
            }
            set
            {
                this._itemtype = value;
            }
        }
        /// <summary>
        /// Decodes ItemType with an exact, case-sensitive match. "G" gives ComboItem, "S" gives
        /// Service, and every other value, including null, "N", "P" and lower-case "g", gives Item.
        /// The two tests cannot both pass, so their order does not matter. Type below ignores case,
        /// so "g" shows as a combo there but counts as Item here.
        /// </summary>
        public ItemsType ItemsType
        {
            get
            {
                ItemsType result = ItemsType.Item;
                if (!string.IsNullOrEmpty(this.ItemType) && this.ItemType.Equals("G"))
                {
                    result = ItemsType.ComboItem;
                }
                if (!string.IsNullOrEmpty(this.ItemType) && this.ItemType.Equals("S"))
                {
                    result = ItemsType.Service;
                }
                return result;
            }
        }
        /// <summary>
        /// 商品类型名称
        /// </summary>
        public string Type
        {
            get
            {
                // A null ItemType shows as a normal item, like ItemsType above. Here the test
                // ignores case, and any unknown code falls through to the service label.
                if (this._itemtype == null || this._itemtype.ToUpper() == "N")
                {
                    return "普通商品";
                }
                if (this._itemtype.ToUpper() == "G")
                {
                    return "组合商品";
                }
                // Only Type gives "P" a label of its own; ItemsType maps "P" to Item.
                if (this._itemtype.ToUpper() == "P")
                {
                    return "包装商品";
                }
                return "服务";
            }
        }
        /// <summary>
        /// 换算系数
        /// </summary>
        public decimal PackFactor
        {
            get
            {
                return this._packfactor;
            }
            set
            {
                this._packfactor = value;
            }
        }
        /// <summary>
        /// 有效期扣减单位（Y年,M月,D日）
        /// </summary>
        public string DeductType
        {
            get
            {
                return this._deducttype;
            }
            set
            {
                this._deducttype = value;
            }
        }
        /// <summary>
        /// 有效期扣减天数
        /// </summary>
        public decimal DeductValue
        {
            get
            {
                return this._deductvalue;
            }
            set
            {
                this._deductvalue = value;
            }
        }
        /// <summary>
        /// 有效期天数
        /// </summary>
        public decimal ValidityDays
        {
            get
            {
                return this._validitydays;
            }
            set
            {
                this._validitydays = value;
            }
        }
        /// <summary>
        /// 状态0正常1停售
        /// </summary>
        public string Status
        {
            // Returns the raw status code; ItemStatus turns it into a display label.
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string ItemStatus
        {
            get
            {
                // Starts from the normal label and replaces it only for an exact "1", "2" or "3".
                // The value "0", null, an empty string or any other text, such as " 1" with a
                // space, keeps the normal label.
                string result = "正常";
                if (this._status == "1")
                {
                    result = "停售";
                }
                else
                {
                    if (this._status == "2")
                    {
                        result = "沽清";
                    }
                    else
                    {
                        if (this._status == "3")
                        {
                            result = "停购";
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// 是否在销售屏隐藏规格
        /// </summary>
        public string IsColorSize
        {
            get
            {
                return this._iscolorsize;
            }
            set
            {
                this._iscolorsize = value;
            }
        }
        /// <summary>
        /// 首字母
        /// </summary>
        public string FirstWord
        {
            get
            {
                if (!string.IsNullOrEmpty(this._firstword))
                {
                    return this._firstword.Replace("\"", "").Replace("\\", "");
                }
                return this._firstword;
            }
            set
            {
                this._firstword = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                if (!string.IsNullOrEmpty(this._remark))
                {
                    return this._remark.Replace("\"", "").Replace("\\", "");
                }
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
        /// <summary>
        /// 是否库存商品
        /// </summary>
        public int IsStock
        {
            // An int flag that reads 0 on a new object; no other member here reads it.
            get
            {
                return this._isstock;
            }
            set
            {
                this._isstock = value;
            }
        }
        /// <summary>
        /// 计量标志：计数（S），计重（Z），计重收费（J）
        /// </summary>
        public string MeasureFlag
        {
            get
            {
                return this._measureflag;
            }
            set
            {
                this._measureflag = value;
            }
        }
        /// <summary>
        /// Each test calls string.Compare with ignoreCase true, which accepts null (null sorts
        /// before any text), so a null flag never throws. Only one test can match. Null, empty, "P"
        /// and any unknown letter end as Nomal, while "z" gives Weight, "s" Number and "j"
        /// WeightOfCharge. MeasureFlagName instead shows "J" and unknown codes with the counting
        /// label.
        /// </summary>
        public MeasureFlagType FlagType
        {
            get
            {
                MeasureFlagType result = MeasureFlagType.Nomal;
                if (string.IsNullOrEmpty(this.MeasureFlag) || string.Compare(this.MeasureFlag, "P", true) == 0)
                {
                    result = MeasureFlagType.Nomal;
                }
                if (string.Compare(this.MeasureFlag, "Z", true) == 0)
                {
                    result = MeasureFlagType.Weight;
                }
                if (string.Compare(this.MeasureFlag, "S", true) == 0)
                {
                    result = MeasureFlagType.Number;
                }
                if (string.Compare(this.MeasureFlag, "J", true) == 0)
                {
                    result = MeasureFlagType.WeightOfCharge;
                }
                return result;
            }
        }
        /// <summary>
        /// 计量标志显示名称
        /// </summary>
        public string MeasureFlagName
        {
            get
            {
                // A null MeasureFlag shows as normal. Only P and Z have their own names, so "J"
                // (weight-charged) and unknown codes are both shown with the counting label.
                if (this.MeasureFlag == null || this.MeasureFlag.ToUpper() == "P")
                {
                    return "普通";
                }
                if (this.MeasureFlag.ToUpper() == "Z")
                {
                    return "计重";
                }
                return "计数";
            }
        }
        /// <summary>
        /// 商品图片名称
        /// </summary>
        public string ImageName
        {
            get
            {
                return this._imagename;
            }
            set
            {
                this._imagename = value;
            }
        }
        /// <summary>
        /// 商品图片路径
        /// </summary>
        public string ImagePath
        {
            get
            {
                return this._imagepath;
            }
            set
            {
                this._imagepath = value;
            }
        }
        /// <summary>
        /// 完整的生产日期，包含时分秒
        /// </summary>
        public string ProductionDate
        {
            // Stored as full text, time included. ValidityDaysName returns it unchanged when
            // ValidityDays is 0 and parses it otherwise.
            get
            {
                return this._productiondate;
            }
            set
            {
                this._productiondate = value;
            }
        }
        /// <summary>
        /// 是否积分商品（Y启用,N不启用,S按金额积分）
        /// </summary>
        public string IsPoint { get; set; }
        /// <summary>
        /// 获取是否积分商品（Y启用,N不启用,S按金额积分）显示方式
        /// </summary>
        public string IsPointName
        {
            get
            {
                string result = "不积分";
                // A null IsPoint shows as no points. Matching is case-sensitive,
                // so "y" shows as no points.
                if ("Y".Equals(this.IsPoint))
                {
                    result = "固定积分";
                }
                if ("S".Equals(this.IsPoint))
                {
                    result = "金额积分";
                }
                return result;
            }
        }
        /// <summary>
        /// 积分值(如果IsPoint为Y，在此表示积分金额,为S时，在此表示整数的倍数,比如50表示50元积1积分)
        /// </summary>
        public int PointValue
        {
            // An int, so no fractional amount can be stored; nothing here checks it against
            // IsPoint when either is set.
            get
            {
                return this._pointvalue;
            }
            set
            {
                this._pointvalue = value;
            }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int IsDelete
        {
            // Reads 0 on a new object. No member here filters on it, so a deleted item still
            // returns all its data.
            get
            {
                return this._isdelete;
            }
            set
            {
                this._isdelete = value;
            }
        }
        /// <summary>
        /// 是否上传标志
        /// </summary>
        public int IsUpload
        {
            get
            {
                return this._isupload;
            }
            set
            {
                this._isupload = value;
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            // The time stamps are plain strings; nothing here parses, formats or orders them.
            get
            {
                return this._createdtime;
            }
            set
            {
                this._createdtime = value;
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return this._createdby;
            }
            set
            {
                this._createdby = value;
            }
        }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get
            {
                return this._lastupdatetime;
            }
            set
            {
                this._lastupdatetime = value;
            }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastUpdateBy
        {
            get
            {
                return this._lastupdateby;
            }
            set
            {
                this._lastupdateby = value;
            }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int LineNo
        {
            // LineNo and SortNo are independent ints, both 0 by default; setting one does not
            // change the other.
            get
            {
                return this._lineNo;
            }
            set
            {
                this._lineNo = value;
            }
        }
        public int SortNo { get; set; }
        /// <summary>
        /// 初始库存
        /// </summary>
        public decimal InitStock
        {
            get
            {
                return this._initstock;
            }
            set
            {
                this._initstock = value;
            }
        }
        /// <summary>
        /// 最低库存
        /// </summary>
        public decimal? MinStock
        {
            // Returns null when unset; nothing here checks MinStock against MaxStock or Qty.
            get
            {
                return this._minstock;
            }
            set
            {
                this._minstock = value;
            }
        }
        /// <summary>
        /// 最大库存
        /// </summary>
        public decimal? MaxStock
        {
            get
            {
                return this._maxstock;
            }
            set
            {
                this._maxstock = value;
            }
        }
        /// <summary>
        /// 结存数量
        /// </summary>
        public decimal? Qty
        {
            // A nullable balance, unlike the non-nullable StkQty and StkQtys further down, which
            // read 0 when unset; nothing copies values between them.
            get
            {
                return this._qty;
            }
            set
            {
                this._qty = value;
            }
        }
        /// <summary>
        /// 增加数量
        /// </summary>
        public decimal NewQty { get; set; }
        /// <summary>
        /// 商品类别名称
        /// </summary>
        public string CateName
        {
            get
            {
                return this._cateName;
            }
            set
            {
                this._cateName = value;
            }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string VendorId
        {
            get
            {
                return this._vendorid;
            }
            set
            {
                this._vendorid = value;
            }
        }
        /// <summary>
        /// 产品Id
        /// </summary>
        public string Define1
        {
            // Define1 to Define4 are pass-through strings that no member of this class reads.
            get
            {
                return this._define1;
            }
            set
            {
                this._define1 = value;
            }
        }
        /// <summary>
        /// 运行源id
        /// </summary>
        public string Define2
        {
            get
            {
                return this._define2;
            }
            set
            {
                this._define2 = value;
            }
        }
        /// <summary>
        /// 自定义3
        /// </summary>
        public string Define3
        {
            get
            {
                return this._define3;
            }
            set
            {
                this._define3 = value;
            }
        }
        /// <summary>
        /// 自定义4
        /// </summary>
        public string Define4
        {
            get
            {
                return this._define4;
            }
            set
            {
                this._define4 = value;
            }
        }
        /// <summary>
        /// 是否系统商品（1是0否）
        /// </summary>
        public int IsSys
        {
            get
            {
                return this._isSys;
            }
            set
            {
                this._isSys = value;
            }
        }
        /// <summary>
        /// 是否允许多规格商品设置
        /// </summary>
        public int IsMultiPackage
        {
            // Separate from IsMultiPackages further down. Each has its own field, and setting one
            // leaves the other as it was.
            get
            {
                return this._isMultiPackage;
            }
            set
            {
                this._isMultiPackage = value;
            }
        }
        /// <summary>
        /// 是否分发状态
        /// </summary>
        public string IsStatus
        {
            get
            {
                return this._isStatus;
            }
            set
            {
                this._isStatus = value;
            }
        }
        /// <summary>
        /// Pid
        /// </summary>
        public string Pid
        {
            get
            {
                return this._pid;
            }
            set
            {
                this._pid = value;
            }
        }
        /// <summary>
        /// 父商品ID
        /// </summary>
        public string PItemId
        {
            get
            {
                return this._pItemId;
            }
            set
            {
                this._pItemId = value;
            }
        }
        /// <summary>
        /// 当前状态
        /// </summary>
        public string PageStatus
        {
            get
            {
                return this._pageStatus;
            }
            set
            {
                this._pageStatus = value;
            }
        }
        /// <summary>
        /// 商品Id，前台编辑用
        /// </summary>
        public string ItemId
        {
            // Has its own field apart from Id, so the two can differ; nothing here copies Id into
            // ItemId.
            get
            {
                return this._itemId;
            }
            set
            {
                this._itemId = value;
            }
        }
        /// <summary>
        /// 前台绑定用,是否多规格商品
        /// </summary>
        public int IsMultiPackages
        {
            get
            {
                return this._isMultiPackages;
            }
            set
            {
                this._isMultiPackages = value;
            }
        }
        /// <summary>
        /// 前台绑定用
        /// </summary>
        public int PrintCount
        {
            get
            {
                return this._printCount;
            }
            set
            {
                this._printCount = value;
            }
        }
        /// <summary>
        /// 图片字节流值，用于本地读取
        /// </summary>
        public byte[] ItemImageValue
        {
            get
            {
                return this._itemImageValue;
            }
            set
            {
                this._itemImageValue = value;
            }
        }
        /// <summary>
        /// 当ImagePath为空时比为Null，显示ItemImageValue（解决一个商品有多个图片，删除商品图片后在客户端不能保存的问题）
        /// </summary>
        public string ItemImageName
        {
            get
            {
                return this._itemImageName;
            }
            set
            {
                this._itemImageName = value;
            }
        }
        /// <summary>
        /// 允许改价标识0，不允许改价，1允许改价
        /// </summary>
        public string UnPrice { get; set; }
        /// <summary>
        /// 允许改数量0，不允许改数量，1允许改数量
        /// </summary>
        public string UnQuantity { get; set; }
        /// <summary>
        /// 商品改价和数量
        /// </summary>
        public UnPriceQtyType PriceQtyType
        {
            get
            {
                // Starts at AllUn and checks the four "0"/"1" pairs, of which only one can match.
                // Any other input falls back to AllUn. For example, UnPrice "1" with UnQuantity
                // null matches no pair and returns AllUn, not PriceUnlock. The ignore-case flag
                // has no effect on these digit strings.
                UnPriceQtyType result = UnPriceQtyType.AllUn;
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0)
                {
                    result = UnPriceQtyType.AllUn;
                }
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0)
                {
                    result = UnPriceQtyType.PriceUnlock;
                }
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0)
                {
                    result = UnPriceQtyType.QtyUnlock;
                }
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0)
                {
                    result = UnPriceQtyType.AllUnlock;
                }
                return result;
            }
        }
        /// <summary>
        /// Y支持标签打印；N不支持标签打印
        /// </summary>
        public string IsLabelPrint
        {
            get
            {
                return this._isLabelPrint;
            }
            set
            {
                this._isLabelPrint = value;
            }
        }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 是否参与会员折扣
        /// </summary>
        public string IsEnjoyVIPPrice
        {
            get
            {
                // No member here reads this flag; the VIP price properties return their stored
                // values whatever it holds.
                return this._isEnjoyVIPPrice;
            }
            set
            {
                this._isEnjoyVIPPrice = value;
            }
        }
        /// <summary>
        /// 旧的商品编码
        /// </summary>
        public string OldItemCode
        {
            get
            {
                return this._oldItemCode;
            }
            set
            {
                this._oldItemCode = value;
            }
        }
        /// <summary>
        /// 顺序PLU
        /// </summary>
        public string ElecPLU { get; set; }
        /// <summary>
        /// 电子秤商品名称
        /// </summary>
        public string ElecPLUName { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 补/退货
        /// </summary>
        public string ReimType { get; set; }
        /// <summary>
        /// 是否连锁商品
        /// </summary>
        public string IsChain { get; set; }
        /// <summary>
        /// 批发价格1
        /// </summary>
        public decimal WholePrice1
        {
            get
            {
                return this._wholeprice1;
            }
            set
            {
                this._wholeprice1 = value;
            }
        }
        /// <summary>
        /// 批发价格1(前台)
        /// </summary>
        public double WholePrice1Show { get; set; }
        /// <summary>
        /// 批发价格2
        /// </summary>
        public decimal? WholePrice2 { get; set; }
        /// <summary>
        /// 批发价格3
        /// </summary>
        public decimal? WholePrice3 { get; set; }
        /// <summary>
        /// 批发价格4
        /// </summary>
        public decimal? WholePrice4 { get; set; }
        /// <summary>
        /// 批发价格5
        /// </summary>
        public decimal? WholePrice5 { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            get
            {
                return this._dcolor;
            }
            set
            {
                this._dcolor = value;
            }
        }
        /// <summary>
        /// 尺码
        /// </summary>
        public string Size
        {
            get
            {
                return this._dsize;
            }
            set
            {
                this._dsize = value;
            }
        }
        /// <summary>
        /// 尺码排序
        /// </summary>
        public string SizeOrderBy
        {
            get
            {
                // Maps letter sizes, ignoring case, to rank strings from "0" for XS to "7" for 4XL
                // or XXXXL, with 2XL/XXL, 3XL/XXXL and 4XL/XXXXL sharing a rank. Any other size,
                // such as "38", is returned unchanged, and null returns null. The result is text,
                // so a text sort places "38" between L ("3") and XL ("4").
                if (string.Compare(this._dsize, "XS", true) == 0)
                {
                    return "0";
                }
                if (string.Compare(this._dsize, "S", true) == 0)
                {
                    return "1";
                }
                if (string.Compare(this._dsize, "M", true) == 0)
                {
                    return "2";
                }
                if (string.Compare(this._dsize, "L", true) == 0)
                {
                    return "3";
                }
                if (string.Compare(this._dsize, "XL", true) == 0)
                {
                    return "4";
                }
                if (string.Compare(this._dsize, "2XL", true) == 0 || string.Compare(this._dsize, "XXL", true) == 0)
                {
                    return "5";
                }
                if (string.Compare(this._dsize, "3XL", true) == 0 || string.Compare(this._dsize, "XXXL", true) == 0)
                {
                    return "6";
                }
                if (string.Compare(this._dsize, "4XL", true) == 0 || string.Compare(this._dsize, "XXXXL", true) == 0)
                {
                    return "7";
                }
                return this._dsize;
            }
        }
        /// <summary>
        /// 原零售价格
        /// </summary>
        public decimal OrgPrice1
        {
            get
            {
                // A plain decimal that nothing here sets from RetailPrice; it reads 0 until a
                // caller sets it.
                return this._orgPrice1;
            }
            set
            {
                this._orgPrice1 = value;
            }
        }
        /// <summary>
        /// 最终调整价(前台)
        /// </summary>
        public string NewPrice
        {
            get
            {
                return this._newPrice;
            }
            set
            {
                this._newPrice = value;
            }
        }
        /// <summary>
        /// 最终调整价2(前台)
        /// </summary>
        public string NewPrice2 { get; set; }
        /// <summary>
        /// 最终调整价3(前台)
        /// </summary>
        public string NewPrice3 { get; set; }
        /// <summary>
        /// 最终调整价4(前台)
        /// </summary>
        public string NewPrice4 { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        public DataState ObjectState { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal StkQty { get; set; }
        /// <summary>
        /// 有效期(显示用)
        /// </summary>
        public string ValidityDaysName
        {
            get
            {
                DateTime tempDate;
                // Builds an expiry text from ValidityDays and ProductionDate. With ValidityDays at
                // 0 it does no date arithmetic: it returns the stored ProductionDate text as it
                // is, time part included, or today's date as yyyy-MM-dd when that text is null or
                // empty. Otherwise it adds the days to the production date, or to the current time
                // when there is none.
                if (this.ValidityDays == decimal.Zero)
                {
                    if (string.IsNullOrEmpty(this.ProductionDate))
                    {
                        tempDate = DateTime.Now;
                        return tempDate.ToString("yyyy-MM-dd");
                    }
                    return this.ProductionDate;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.ProductionDate))
                    {
                        tempDate = DateTime.Now;
                        // The decimal is cut to a whole number of days before adding, so 30.9 adds
                        // 30 days and -2 moves the date back two days. A value outside the int
                        // range makes the cast throw OverflowException, and a result outside
                        // DateTime's range makes AddDays throw.
                        tempDate = tempDate.AddDays((int)this.ValidityDays);
                        // Clears the time of day; the yyyy-MM-dd format would print only the day
                        // in any case.
                        tempDate = tempDate.Date;
                        return tempDate.ToString("yyyy-MM-dd");
                    }
                    DateTime temp = DateTime.Now;
                    // Parses with the current culture's date rules, so a stored date with a time
                    // such as 08:30 parses to that moment before the days are added.
                    DateTime.TryParse(this.ProductionDate, out temp);
                    tempDate = temp.AddDays((int)this.ValidityDays);
                    tempDate = tempDate.Date;
                    return tempDate.ToString("yyyy-MM-dd");
                }
            }
        }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string VendorName { get; set; }
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string VendorCode { get; set; }
        /// <summary>
        /// SPU编码
        /// </summary>
        public string SpuCode { get; set; } = "";
        /// <summary>
        /// SPUID
        /// </summary>
        public string SpuId { get; set; }
        /// <summary>
        /// 商品名称(颜色-尺寸)(显示用)
        /// </summary>
        public string ItemNameColorSize
        {
            get
            {
                // Returns the bare ItemName only when both Color and Size are null or empty.
                // Otherwise it formats Name(Color-Size) from the cleaned ItemName, and a missing
                // part prints as empty, so a red shirt with no size shows as Shirt(Red-).
                if (string.IsNullOrEmpty(this.Color) && string.IsNullOrEmpty(this.Size))
                {
                    return this.ItemName;
                }
                return string.Format("{0}({1}-{2})", this.ItemName, this.Color, this.Size);
            }
        }
        /// <summary>
        /// 退货使用的是否线上标识(标记线上订单退货)
        /// </summary>
        public string IsOnlineSale { get; set; }
        /// <summary>
        /// "是否线上订单;0 否  1 线上订单（是否赠品）"
        /// </summary>
        public string IsFree { get; set; }
        /// <summary>
        /// 监管条码
        /// </summary>
        public string SuperviseCode
        {
            get
            {
                return this._supervisecode;
            }
            set
            {
                this._supervisecode = value;
            }
        }
        /// <summary>
        /// 货号
        /// </summary>
        public string CateCode { get; set; }
        /// <summary>
        /// 备案商品编码
        /// </summary>
        public string SelfNum
        {
            get
            {
                return this._selfNum;
            }
            set
            {
                this._selfNum = value;
            }
        }
        /// <summary>
        /// 批发库存
        /// </summary>
        public decimal? SumSalesQty
        {
            // A nullable decimal, so null (no value) and 0 are different states.
            get
            {
                return this._sumsalesqty;
            }
            set
            {
                this._sumsalesqty = value;
            }
        }
        /// <summary>
        /// 成份材料
        /// </summary>
        public string component
        {
            // The lower-case properties from component to userDefined5 are plain pass-throughs to
            // their fields, and no member of this class reads them.
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
            }
        }
        /// <summary>
        /// 等级
        /// </summary>
        public string grade
        {
            get
            {
                return this._grade;
            }
            set
            {
                this._grade = value;
            }
        }
        /// <summary>
        /// 增值材料
        /// </summary>
        public string plusMaterial
        {
            get
            {
                return this._plusMaterial;
            }
            set
            {
                this._plusMaterial = value;
            }
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string userDefined1
        {
            get
            {
                return this._userDefined1;
            }
            set
            {
                this._userDefined1 = value;
            }
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string userDefined2
        {
            get
            {
                return this._userDefined2;
            }
            set
            {
                this._userDefined2 = value;
            }
        }
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string userDefined3
        {
            get
            {
                return this._userDefined3;
            }
            set
            {
                this._userDefined3 = value;
            }
        }
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string userDefined4
        {
            get
            {
                return this._userDefined4;
            }
            set
            {
                this._userDefined4 = value;
            }
        }
        /// <summary>
        /// 备用字段5
        /// </summary>
        public string userDefined5
        {
            get
            {
                return this._userDefined5;
            }
            set
            {
                this._userDefined5 = value;
            }
        }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal? grossWeight { get; set; }
        /// <summary>
        /// 取消退换货标记
        /// </summary>
        public string returnCancel { get; set; }
        /// <summary>
        /// 保存会员和非会员销售里的会员折扣率
        /// </summary>
        public decimal lyRate
        {
            get
            {
                return this._lyRate;
            }
            set
            {
                this._lyRate = value;
            }
        }
        /// <summary>
        /// 用于商品详情信息显示使用
        /// </summary>
        public string shoppeId { get; set; }
        /// <summary>
        /// 门店商品Id
        /// </summary>
        public string shoppeNo { get; set; }
        /// <summary>
        /// shoppeId, shoppeNo and shoppeName are set independently; nothing here looks one up from
        /// another.
        /// </summary>
        public string shoppeName { get; set; }
        /// <summary>
        /// 生产日期，只有日期的
        /// </summary>
        public string CustProductionDate { get; set; }
        /// <summary>
        /// 生产日期，只有日期的(前台)
        /// </summary>
        public string UProductionDate { get; set; }
        /// <summary>
        /// 内部商品编码
        /// </summary>
        public string InternalCode
        {
            // Separate from the businessCode auto-property further down; each is set on its own.
            get
            {
                return this._internalCode;
            }
            set
            {
                this._internalCode = value;
            }
        }
        /// <summary>
        /// 商品动态属性
        /// </summary>
        public string dynamicAttr
        {
            get
            {
                return this._dynamicAttr;
            }
            set
            {
                this._dynamicAttr = value;
            }
        }
        /// <summary>
        /// 是否是默认SKU
        /// </summary>
        public string isDefault
        {
            // A string flag stored as given; nothing here chooses a default SKU from it.
            get
            {
                return this._isDefault;
            }
            set
            {
                this._isDefault = value;
            }
        }
        /// <summary>
        /// 返回动态属性
        /// </summary>
        public List<ItemDynamicAttrHMaster> ReturnDynamicAttrList { get; set; }
        /// <summary>
        /// 店内促销优惠价格
        /// </summary>
        public decimal PromDiscPrice { get; set; }
        /// <summary>
        /// Promotion start and end are kept as text beside PromDiscPrice. Nothing here parses them
        /// or compares them with the current time, so PromDiscPrice is returned whether or not the
        /// promotion is running.
        /// </summary>
        public string PromStartDate { get; set; }
        public string PromEndDate { get; set; }
        /// <summary>
        /// Backed by _styleid; nothing here relates it to SpuId or refSpuId.
        /// </summary>
        public string StyleId
        {
            get
            {
                return this._styleid;
            }
            set
            {
                this._styleid = value;
            }
        }
        /// <summary>
        /// 服务器同步时间，精确到毫秒
        /// </summary>
        public string SysUpdateTime
        {
            // Kept as text; nothing here compares it with LastUpdateTime.
            get
            {
                return this._sysupdatetime;
            }
            set
            {
                this._sysupdatetime = value;
            }
        }
        /// <summary>
        /// 前台绑定控制隐藏显示
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        /// 用于POS(暂存,促销商品,商品盘点)商品编码对应(系统内部管理使用),传原始商品对应的ID,比如原始ID，组合全部的EXID。
        /// </summary>
        public string SourceGoodsId { get; set; }
        /// <summary>
        /// 禁止库存（N禁止库存，Y允许库存）
        /// </summary>
        public string IsInventory { get; set; }
        /// <summary>
        /// printNum is text, not a number; nothing here converts it or checks it against PrintCount
        /// or copies.
        /// </summary>
        public string printNum { get; set; }
        public string printType { get; set; }
        /// <summary>
        /// An exact match on "0" gives the product-label text. Every other value, null included,
        /// gives the shelf-label text.
        /// </summary>
        public string printTypeName
        {
            get
            {
                if (this.printType == "0")
                {
                    return "商品标签";
                }
                return "货架标签";
            }
        }
        public string printId { get; set; }
        /// <summary>
        /// A stored bool, not derived from Price or RetailPrice, so it keeps whatever was set even
        /// after a price changes.
        /// </summary>
        public bool PriceIsZero { get; set; }
        /// <summary>
        /// 面值卡充值属性
        /// </summary>
        public decimal ChoiceQty { get; set; }
        /// <summary>
        /// 关联子SPUId
        /// </summary>
        public string refSpuId
        {
            get;
            set;
        }
        /// <summary>
        /// 服务商品类型
        /// </summary>
        public string serviceItemType
        {
            get;
            set;
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string spuPlaceOrigin
        {
            get;
            set;
        }
        /// <summary>
        /// 积分分配设定
        /// </summary>
        public string pointSetStr
        {
            get;
            set;
        }
        /// <summary>
        /// 标签打印状态
        /// </summary>
        public string procStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 标签打印状态
        /// </summary>
        public string procStatusName
        {
            get
            {
                // Exact matches: "0" gives the not-printed label and "3" the failed label. "1" and
                // every other value, null and "2" included, give the printed label.
                if (this.procStatus == "0")
                {
                    return "未打印";
                }
                else if (this.procStatus == "1")
                {
                    return "已打印";
                }
                else if (this.procStatus == "3")
                {
                    return "打印失败";
                }
                else
                {
                    return "已打印";
                }
            }
        }
        /// <summary>
        /// 编辑标签打印时间
        /// </summary>
        public string bqPrintedTime
        {
            // Label print time kept as text; nothing here changes it when procStatus changes.
            get
            {
                return this._bqPrintedTime;
            }
            set
            {
                this._bqPrintedTime = value;
            }
        }
        /// <summary>
        /// 扫码枪扫出来的销售数量
        /// </summary>
        public decimal CodeSalesQty { get; set; }
        /// <summary>
        /// 多批次
        /// </summary>
        public string StrBatchCode { get; set; }
        /// <summary>
        /// 套打设置
        /// </summary>
        public string printKitSeting
        {
            get;
            set;
        }
        /// <summary>
        /// 标签套打设置
        /// </summary>
        public string printLabSeting
        {
            get;
            set;
        }
        /// <summary>
        /// SFA事物提交标识
        /// </summary>
        public string aiStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是批次控制
        /// </summary>
        public int isBatchCtl
        {
            get;
            set;
        }
        /// <summary>
        /// 是否破损、残次品 
        /// </summary>
        public bool breakage { get; set; }
        /// <summary>
        /// 实时库存
        /// </summary>
        public decimal StkQtys { get; set; }
        /// <summary>
        /// 批次详情
        /// </summary>
        public string BatchText { get; set; }
        /// <summary>
        /// 改价来源
        /// </summary>
        public string UpdatePriceBtn { get; set; }
        /// <summary>
        /// 实售数量
        /// </summary>
        public decimal SalesQty { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNo { get; set; }
        /// <summary>
        /// 前端会员折扣价数据传递
        /// </summary>
        public string StrPromDiscPrice { get; set; }
        /// <summary>
        /// 原始会员价
        /// </summary>
        public string orgVipPrice1
        {
            // Text, unlike the decimal VipPrice1. Nothing here parses it or keeps it equal to
            // VipPrice1, and VipPrice below is yet another separate text value.
            get;
            set;
        }
        /// <summary>
        /// 会员价
        /// </summary>
        public string VipPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 原始商品价
        /// </summary>
        public string orgSalesPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 源类型
        /// </summary>
        public string itemSource { get; set; }
        /// <summary>
        /// 原始源类型
        /// </summary>
        public string orgitemSource
        {
            get;
            set;
        }
        /// <summary>
        /// 本地未同步销售数量
        /// </summary>
        public decimal? SoldoutNum
        {
            // Nullable, so a null count and a count of 0 are different states.
            get;
            set;
        }
        /// <summary>
        /// 复制数
        /// </summary>
        public string copies
        {
            get;
            set;
        }
        /// <summary>
        /// 商品价格是否不等于零售价
        /// </summary>
        public string lsChangePrice
        {
            // A stored flag only; this class does not compare any price with RetailPrice to set
            // it.
            get;
            set;
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public string lsRetailPrice
        {
            get
            {
                return this._lsretailprice;
            }
            set
            {
                this._lsretailprice = value;
            }
        }
        /// <summary>
        /// 内部商品编码
        /// </summary>
        public string businessCode
        {
            get;
            set;
        }
        public string favoriteId
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text, so a text sort puts "10" before "2".
        /// </summary>
        public string favoriteSeqNo
        {
            get;
            set;
        }
        public string purStsUnitName
        {
            get;
            set;
        }
        /// <summary>
        /// The quantity is text; nothing here converts it to a number.
        /// </summary>
        public string purStsQty
        {
            get;
            set;
        }
        /// <summary>
        /// 仅仅用于会员新增编辑
        /// </summary>
        public bool isACSFB
        {
            get;
            set;
        }
        public string colorCode
        {
            get;
            set;
        }
        public string externCode
        {
            get;
            set;
        }
        /// <summary>
        /// mapCode码
        /// </summary>
        public string mapCode
        {
            get;
            set;
        }
        public string stkmapCode
        {
            get;
            set;
        }
        /// <summary>
        /// A nullable quantity next to the text mapCode and stkmapCode values; none of them is
        /// derived from the others.
        /// </summary>
        public decimal? mapCodeQty
        {
            get;
            set;
        }
        /// <summary>
        /// 关联商品
        /// </summary>
        public string sItemId
        {
            get;
            set;
        }
        public string sItemCode
        {
            get;
            set;
        }
        /// <summary>
        /// A plain decimal that reads 0 when unset; nothing here applies it to any quantity.
        /// </summary>
        public decimal sRatiosQty
        {
            get;
            set;
        }
        /// <summary>
        /// Null until assigned, like ReturnDynamicAttrList, so readers have to check before
        /// iterating.
        /// </summary>
        public List<ItemCommeal> lstCommeal
        {
            get;
            set;
        }
        /// <summary>
        /// 关联商品
        /// </summary>
        public string FreshSItem
        {
            get;
            set;
        }
        /// <summary>
        /// 商品最低价
        /// </summary>
        public decimal lowestPrice
        {
            // Separate from MinPrice and MinPriceShow; setting any one of them leaves the others
            // unchanged.
            get;
            set;
        }
        /// <summary>
        /// 数据库对称加密软键盘连接
        /// </summary>
        public string strTouch
        {
            get;
            set;
        }
        public string comboDetailId
        {
            get;
            set;
        }
        /// <summary>
        /// A nullable int, so null, 0 and other values are three different states.
        /// </summary>
        public int? isAppoint
        {
            get;
            set;
        }
        public string dftPosId
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as raw text; this class does not parse it.
        /// </summary>
        public string presentItemJson
        {
            get;
            set;
        }
        public string packingFree
        {
            get;
            set;
        }
        /// <summary>
        /// 提货记录ID
        /// </summary>
        public string mxId { get; set; }
        public string strAiNum { get; set; }
        /// <summary>
        /// 商品默认数量
        /// </summary>
        public decimal? xsqty
        {
            get
            {
                return this._xsqty;
            }
            set
            {
                this._xsqty = value;
            }
        }
        /// <summary>
        /// 是否允许修改数量
        /// </summary>
        public string qtyEdit
        {
            get;
            set;
        }
        /// <summary>
        /// A plain decimal, 0 when unset; nothing here sets it from any other price.
        /// </summary>
        public decimal transPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 是否为一词多义订单
        /// </summary>
        public string isMultipleOrder
        {
            get;
            set;
        }
        /// <summary>
        /// The rate is text, while PackFactor is a decimal; nothing links the two.
        /// </summary>
        public string assistUnitRate
        {
            get;
            set;
        }
        /// <summary>
        /// 增值税进项
        /// </summary>
        public decimal? inputTaxPercent
        {
            get;
            set;
        }
        /// <summary>
        /// 无税进价
        /// </summary>
        public decimal? untaxPurchasePrice
        {
            // Stored, not derived: nothing here computes it from PurchasePrice and
            // inputTaxPercent.
            get;
            set;
        }
        /// <summary>
        /// 销项税额
        /// </summary>
        public decimal salesTaxPercent
        {
            // Non-nullable, so it reads 0 when unset, unlike the nullable inputTaxPercent, which
            // reads null.
            get;
            set;
        }
        /// <summary>
        /// 是否允许退货
        /// </summary>
        public string IsSVReturn { set; get; }
        /// <summary>
        /// 允许退货数量
        /// </summary>
        public string SVReturnQty { set; get; }
        /// <summary>
        /// 操作明细表的Id(提货)
        /// </summary>
        public string gDetailId { get; set; }
        /// <summary>
        /// 下载活动商品图片
        /// </summary>
        public Image actImage { get; set; }
        public string SalesNo
        {
            get;
            set;
        }
        // Sofa items (CateCode "18") carry length/width in CostPrice/Precision; the main screen moves them to NetWeigth/NetTare.
        public decimal CostPrice { get; set; }
        public decimal Precision { get; set; }
        public decimal NetWeigth { get; set; }
        public decimal NetTare { get; set; }
        // The main screen's item search (FrmMain) reads these; the item mapping fills them from ItemCode, SortNo, CateCode, CategoryId and shoppeId.
        public string GroupBarCode { get; set; }
        public int ItemLoc { get; set; }
        /// <summary>
        /// CatCode is a different property from CateCode; writing one does not change the other.
        /// </summary>
        public string CatCode { get; set; }
        public string CategoryMasterId { get; set; }
        public string ShoppeIds { get; set; }
    }
}
