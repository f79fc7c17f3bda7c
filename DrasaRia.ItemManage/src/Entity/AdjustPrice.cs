/*
 * Data holders for a price-adjustment document. AdjustPriceCommealMaster bundles one header
 * (AdjustPriceHMaster), a list of item lines (AdjustPriceDetailMaster) and one store-scope row
 * (AdjustPriceStoreMaster), so the three can be passed around as one unit. The detail and store
 * rows point back to the header through AdjPId, and the detail row also repeats the header's
 * AdjPNo. Nearly every member is a plain property backed by a field, with no checks. The only
 * logic is in the header's Ptype and Statuts getters, which turn the stored type and status codes
 * into display text and need those codes to be non-null.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Groups one adjustment's header, lines and store scope. Nothing is created here, so each of
    /// the three properties stays null until a caller assigns it.
    /// </summary>
    public class AdjustPriceCommealMaster
    {
        /// <summary>
        /// The header whose Id the detail and store rows carry in their AdjPId.
        /// </summary>
        public AdjustPriceHMaster AdjustPriceHMaster { get; set; }
        /// <summary>
        /// Lines belonging to the header. The list is not created here, so callers must assign one
        /// before adding lines. An empty list is accepted without complaint.
        /// </summary>
        public List<AdjustPriceDetailMaster> listAdjustPriceDetail { get; set; }
        /// <summary>
        /// Holds a single store-scope row rather than a list, so one bundle carries exactly one
        /// store setting for the header.
        /// </summary>
        public AdjustPriceStoreMaster AdjustPriceStoreMaster { get; set; }
    }

    /// <summary>
    /// One item line of an adjustment: item identity and description, five pairs of original and
    /// new prices, creation and update fields, and extra price and attribute fields. No arithmetic
    /// happens here; GrossRate and SelfNum are plain strings and are not computed from the prices.
    /// </summary>
    public class AdjustPriceDetailMaster
    {
        /// <summary>
        /// Row key of the line. It is a plain string, so no format or uniqueness is enforced here.
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 调价主表Id
        /// </summary>
        private string _adjpid;
        /// <summary>
        /// 调价单号
        /// </summary>
        private string _adjpno;
        /// <summary>
        /// 商品ID
        /// </summary>
        private string _itemid;
        /// <summary>
        /// 商品编码
        /// </summary>
        private string _itemcode;
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _itemname;
        /// <summary>
        /// 行号
        /// </summary>
        private int _lineno;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 单位
        /// </summary>
        private string _unitname;
        /// <summary>
        /// 原价1
        /// </summary>
        private decimal _orgprice1;
        /// <summary>
        /// 新价1
        /// </summary>
        private decimal _newprice1;
        /// <summary>
        /// 原价2
        /// </summary>
        private decimal _orgprice2;
        /// <summary>
        /// 新价2
        /// </summary>
        private decimal _newprice2;
        /// <summary>
        /// 原价3
        /// </summary>
        private decimal _orgprice3;
        /// <summary>
        /// 新价3
        /// </summary>
        private decimal _newprice3;
        /// <summary>
        /// 原价4
        /// </summary>
        private decimal _orgprice4;
        /// <summary>
        /// 新价4
        /// </summary>
        private decimal _newprice4;
        /// <summary>
        /// 原价5
        /// </summary>
        private decimal _orgprice5;
        /// <summary>
        /// 新价5
        /// </summary>
        private decimal _newprice5;
        /// <summary>
        /// 删除标记
        /// </summary>
        private string _isdelete;
        /// <summary>
        /// 上传标记
        /// </summary>
        private string _isupload;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 创建人
        /// </summary>
        private string _createdby;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        private string _lastupdatetime;
        /// <summary>
        /// 最后修改人
        /// </summary>
        private string _lastupdateby;
        /// <summary>
        /// 分库
        /// </summary>
        private int _shardingdb;
        /// <summary>
        /// 系统修改时间
        /// </summary>
        private DateTime? _sysupdatetime;
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string _cateName;
        /// <summary>
        /// This field is public, as are _retailPrice, _cateName, _specificatione, _placeOrigin and
        /// _itemType, so code can write them directly. The matching properties read the same
        /// fields, so both routes see one value.
        /// </summary>
        public decimal _purchasePrice;
        public decimal _retailPrice;
        /// <summary>
        /// Backs VipPrice1. Decimal fields default to 0, so an unset price reads as 0 and cannot be
        /// told apart from a price explicitly set to zero.
        /// </summary>
        private decimal _vipprice1;
        private decimal _wholePrice1;
        public string _specificatione;
        public string _placeOrigin;
        public string _itemType;
        /// <summary>
        /// Back the Color and Size properties.
        /// </summary>
        private string _dcolor;
        private string _dsize;

        /// <summary>
        /// Key of this line itself, distinct from AdjPId, which holds the header's key and ties the
        /// line to its AdjustPriceHMaster.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 调价主表Id
        /// </summary>
        public string AdjPId
        {
            get { return _adjpid; }
            set { _adjpid = value; }
        }
        /// <summary>
        /// 调价单号
        /// </summary>
        public string AdjPNo
        {
            // A copy of the header's number. Nothing here keeps it in step if the header's AdjPNo
            // is later changed.
            get { return _adjpno; }
            set { _adjpno = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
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
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo
        {
            // An int that defaults to 0, so a line that was never numbered reads as 0.
            get { return _lineno; }
            set { _lineno = value; }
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
        /// 单位
        /// </summary>
        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }
        /// <summary>
        /// 原价1
        /// </summary>
        public decimal OrgPrice1
        {
            // OrgPriceN and NewPriceN come in five matching pairs, 1 to 5. Each property only
            // stores its own field, so keeping a pair consistent, e.g. OrgPrice1 = 12.50 and
            // NewPrice1 = 11.80, is left to the caller.
            get { return _orgprice1; }
            set { _orgprice1 = value; }
        }
        /// <summary>
        /// 新价1
        /// </summary>
        public decimal NewPrice1
        {
            get { return _newprice1; }
            set { _newprice1 = value; }
        }
        /// <summary>
        /// 原价2
        /// </summary>
        public decimal OrgPrice2
        {
            get { return _orgprice2; }
            set { _orgprice2 = value; }
        }
        /// <summary>
        /// 新价2
        /// </summary>
        public decimal NewPrice2
        {
            get { return _newprice2; }
            set { _newprice2 = value; }
        }
        /// <summary>
        /// 原价3
        /// </summary>
        public decimal OrgPrice3
        {
            get { return _orgprice3; }
            set { _orgprice3 = value; }
        }
        /// <summary>
        /// 新价3
        /// </summary>
        public decimal NewPrice3
        {
            get { return _newprice3; }
            set { _newprice3 = value; }
        }
        /// <summary>
        /// 原价4
        /// </summary>
        public decimal OrgPrice4
        {
            get { return _orgprice4; }
            set { _orgprice4 = value; }
        }
        /// <summary>
        /// 新价4
        /// </summary>
        public decimal NewPrice4
        {
            get { return _newprice4; }
            set { _newprice4 = value; }
        }
        /// <summary>
        /// 原价5
        /// </summary>
        public decimal OrgPrice5
        {
            get { return _orgprice5; }
            set { _orgprice5 = value; }
        }
        /// <summary>
        /// 新价5
        /// </summary>
        public decimal NewPrice5
        {
            get { return _newprice5; }
            set { _newprice5 = value; }
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string IsDelete
        {
            // IsDelete and IsUpload are strings here but ints on BrandsMaster and CategoryMaster,
            // so code copying these flags between those types has to convert them.
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 上传标记
        /// </summary>
        public string IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            // Creation and update times are kept as strings with no parsing or format check. Only
            // SysUpdateTime is a nullable DateTime, where null means it was never set.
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
        /// 最后修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 分库
        /// </summary>
        public int ShardingDB
        {
            // Sharding index as an int. An unset field also reads as 0.
            get { return _shardingdb; }
            set { _shardingdb = value; }
        }
        /// <summary>
        /// 系统修改时间
        /// </summary>
        public DateTime? SysUpdateTime
        {
            get { return _sysupdatetime; }
            set { _sysupdatetime = value; }
        }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string CateName
        {
            get { return _cateName; }
            set { _cateName = value; }
        }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal PurchasePrice
        {
            // Purchase and retail prices are separate from the five OrgPrice/NewPrice pairs.
            // Setting NewPrice1 does not change RetailPrice, nor the reverse.
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice
        {
            get { return _retailPrice; }
            set { _retailPrice = value; }
        }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal VipPrice1
        {
            get { return _vipprice1; }
            set { _vipprice1 = value; }
        }
        /// <summary>
        /// 供应商进价
        /// </summary>
        public decimal WholePrice1
        {
            get { return _wholePrice1; }
            set { _wholePrice1 = value; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specification
        {
            get { return _specificatione; }
            set { _specificatione = value; }
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string PlaceOrigin
        {
            get { return _placeOrigin; }
            set { _placeOrigin = value; }
        }
        /// <summary>
        /// 商品属性
        /// </summary>
        public string ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            // Returns _dcolor; Color and Size read fields whose names differ from the property
            // names.
            get { return _dcolor; }
            set { _dcolor = value; }
        }
        /// <summary>
        /// 尺码
        /// </summary>
        public string Size
        {
            get { return _dsize; }
            set { _dsize = value; }
        }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate { get; set; }
        /// <summary>
        /// An auto-property holding the row's DataState value. Nothing in this class reads or sets
        /// it.
        /// </summary>
        public DataState ObjectState { get; set; }
        public string SelfNum { set; get; }
        /// <summary>
        /// A free string. Nothing here derives it from PurchasePrice or RetailPrice, so whoever
        /// builds the line must fill it in.
        /// </summary>
        public string GrossRate { set; get; }
    }

    /// <summary>
    /// Header of one adjustment. Besides its stored fields it exposes two read-only labels: Ptype,
    /// derived from AdjPType, and Statuts, derived from AdjPStatuts.
    /// </summary>
    public class AdjustPriceHMaster
    {
        private string _id;
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 调价日期
        /// </summary>
        private string _adjpdate;
        /// <summary>
        /// 调价单号(校验有是否有这个剂调价单)
        /// </summary>
        private string _adjpno;
        /// <summary>
        /// 普通1,成本2
        /// </summary>
        private string _adjptype;
        /// <summary>
        /// Handler and approver ids, names and the approval date are plain strings. No link between
        /// an id and its name is checked.
        /// </summary>
        private string _handleby;
        private string _handlebyname;
        private string _adjremark;
        private string _adjpstatuts;
        private string _approedby;
        private string _approedbyname;
        private string _approeddate;
        /// <summary>
        /// 删除标记
        /// </summary>
        private string _isdelete;
        /// <summary>
        /// 上传标记
        /// </summary>
        private string _isupload;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 创建人
        /// </summary>
        private string _createdby;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        private string _lastupdatetime;
        /// <summary>
        /// 最后修改人
        /// </summary>
        private string _lastupdateby;
        /// <summary>
        /// Row number for listing; an int that defaults to 0.
        /// </summary>
        private int _lineNo;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 调价日期
        /// </summary>
        public string AdjPDate
        {
            get { return _adjpdate; }
            set { _adjpdate = value; }
        }
        /// <summary>
        /// 调价单号(校验有是否有这个剂调价单)
        /// </summary>
        public string AdjPNo
        {
            get { return _adjpno; }
            set { _adjpno = value; }
        }
        /// <summary>
        /// 普通1,成本2
        /// </summary>
        public string AdjPType
        {
            // The raw type code that Ptype reads. The label is recomputed on every read, so
            // changing this value changes Ptype at once.
            get { return _adjptype; }
            set { _adjptype = value; }
        }
        /// <summary>
        /// Read-only label for the stored type code, compared after ToUpper so letter case does not
        /// matter: "rp" becomes "RP" and gives 零售价. Only RP, PP and VIPP have their own labels;
        /// every other value, such as "1" or "2", falls through to 批发价. AdjPType must be set before
        /// this is read, because calling ToUpper on a null field throws NullReferenceException.
        /// </summary>
        public string Ptype
        {
            get
            {
                if (_adjptype.ToUpper() == "RP")
                {
                    return "零售价";
                }
                else if (_adjptype.ToUpper() == "PP")
                {
                    return "进货价";
                }
                else if (_adjptype.ToUpper() == "VIPP")
                {
                    return "会员价";
                }
                // Default branch, reached for any code that is not RP, PP or VIPP.
                return "批发价";
            }
        }
        public string HandleBy
        {
            get { return _handleby; }
            set { _handleby = value; }
        }
        public string HandleByName
        {
            get { return _handlebyname; }
            set { _handlebyname = value; }
        }
        public string AdjRemark
        {
            get { return _adjremark; }
            set { _adjremark = value; }
        }
        /// <summary>
        /// The raw status code that Statuts reads. Nothing is cached, so a new value shows in the
        /// label on the next read.
        /// </summary>
        public string AdjPStatuts
        {
            get { return _adjpstatuts; }
            set { _adjpstatuts = value; }
        }

        /// <summary>
        /// Read-only label for AdjPStatuts. Only the exact value "0" gives 未生效; every other
        /// non-null value, e.g. "1", gives 已生效. ToUpper leaves "0" unchanged, so it has no effect
        /// on the result. A null status throws NullReferenceException when this is read.
        /// </summary>
        public string Statuts
        {
            get
            {
                if (_adjpstatuts.ToUpper() == "0")
                {
                    return "未生效";
                }

                return "已生效";
            }
        }
        public string ApproedBy
        {
            get { return _approedby; }
            set { _approedby = value; }
        }
        public string ApproedByName
        {
            get { return _approedbyname; }
            set { _approedbyname = value; }
        }
        public string ApproedDate
        {
            get { return _approeddate; }
            set { _approeddate = value; }
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 上传标记
        /// </summary>
        public string IsUpload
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
        /// 最后修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }
        /// <summary>
        /// A free string that is not parsed or used anywhere in this class.
        /// </summary>
        public string Fields { get; set; }
        public DataState ObjectState { get; set; }
    }
    /// <summary>
    /// Store-scope row for an adjustment, linked to the header through AdjPId. ApplyStoreId is
    /// separate from StoreId, so the applying store and the target store can differ.
    /// </summary>
    public class AdjustPriceStoreMaster
    {
        private string _id;
        /// <summary>
        /// 调价主表ID
        /// </summary>
        private string _adjpid;
        /// <summary>
        /// 门店ID 1就是所有门店
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 申请门店ID
        /// </summary>
        private string _applystoreid;
        /// <summary>
        /// 删除标记
        /// </summary>
        private string _isdelete;
        /// <summary>
        /// 上传标记
        /// </summary>
        private string _isupload;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 创建人
        /// </summary>
        private string _createdby;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        private string _lastupdatetime;
        /// <summary>
        /// 最后修改人
        /// </summary>
        private string _lastupdateby;
        /// <summary>
        /// 分库
        /// </summary>
        private int _shardingdb;
        /// <summary>
        /// 系统修改时间
        /// </summary>
        private DateTime? _sysupdatetime;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 调价主表ID
        /// </summary>
        public string AdjPId
        {
            get { return _adjpid; }
            set { _adjpid = value; }
        }
        /// <summary>
        /// 门店ID 1就是所有门店
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 申请门店ID
        /// </summary>
        public string ApplyStoreId
        {
            get { return _applystoreid; }
            set { _applystoreid = value; }
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 上传标记
        /// </summary>
        public string IsUpload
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
        /// 最后修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 分库
        /// </summary>
        public int ShardingDB
        {
            // The same int sharding field as on the detail row; unset reads as 0.
            get { return _shardingdb; }
            set { _shardingdb = value; }
        }
        /// <summary>
        /// 系统修改时间
        /// </summary>
        public DateTime? SysUpdateTime
        {
            get { return _sysupdatetime; }
            set { _sysupdatetime = value; }
        }
        /// <summary>
        /// Holds the row's DataState value. Nothing in this class reads it.
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
