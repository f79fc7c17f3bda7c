/*
 * Describes one line of a promotion: what it covers (an item, brand, category, vendor or
 * everything), the promotion value, price and quantity limits, and gift rules. PromotionMaster
 * holds these in PromItemList beside the header, store and grade lists. Most members only store
 * values, while excludeType and ItemTypeS parse the string codes excludeItem and ItemType into
 * typed values on each read. PromItemsMaster is a smaller shape with item code, name, prices and a
 * non-nullable ItemValue.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// (PromItem)数据实体对象
    /// </summary>
    [Serializable]
    public class PromItemMaster
    {
        #region 字段

        private string _id;
        private string _sellerid;
        private string _promid;
        private string _promcode;
        private string _itemid;
        private string _itemcode;
        /// <summary>
        /// ItemValue and OrgItemValue are nullable, so an unset value is null rather than 0.
        /// </summary>
        private decimal? _itemvalue;
        private decimal? _orgItemvalue;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private int? _isdelete;
        private string _itemName;
        private decimal _retailPrice;
        private decimal _vipPrice1;
        /// <summary>
        /// _operation and _number are public, so they can be changed directly as well as through
        /// Operation and Number.
        /// </summary>
        public string _operation;
        public int? _number;
        public string Id { get { return _id; } set { _id = value; } }
        public string StoreId { get { return _sellerid; } set { _sellerid = value; } }
        public string PromId { get { return _promid; } set { _promid = value; } }
        public string PromCode { get { return _promcode; } set { _promcode = value; } }
        /// <summary>
        /// ItemType is the raw code that ItemTypeS parses; set this property, since ItemTypeS has
        /// no setter.
        /// </summary>
        public string ItemType { get; set; }
        public string ItemId { get { return _itemid; } set { _itemid = value; } }
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public decimal? ItemValue { get { return _itemvalue; } set { _itemvalue = value; } }
        public decimal? OrgItemValue { get { return _orgItemvalue; } set { _orgItemvalue = value; } }
        public int IsUpload { get { return _isupload; } set { _isupload = value; } }
        public string CreatedTime { get { return _createdtime; } set { _createdtime = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public string LastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }
        public string LastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }
        /// <summary>
        /// IsDelete is nullable here too, while IsUpload is a plain int that defaults to 0.
        /// </summary>
        public int? IsDelete { get { return _isdelete; } set { _isdelete = value; } }
        public string ItemName { get { return _itemName; } set { _itemName = value; } }
        public decimal RetailPrice { get { return _retailPrice; } set { _retailPrice = value; } }
        public decimal VipPrice1 { get { return _vipPrice1; } set { _vipPrice1 = value; } }

        public string Operation { get { return _operation; } set { _operation = value; } }
        public int? Number { get { return _number; } set { _number = value; } }
        #endregion

        public DataState ObjectState { get; set; }
        /// <summary>
        /// 是否下单
        /// </summary>
        public int IsPurchase { get; set; } = 1;
        public string Define1 { get; set; }
        public string Define2 { get; set; }
        public string Define3 { get; set; }
        public string Define4 { get; set; }
        public decimal OtherAmtQty { get; set; } = 0.00M;
        /// <summary>
        /// 组合促销时
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 组合促销时
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 最小购买数量
        /// </summary>
        public int GiftMinPrice { get; set; }
        /// <summary>
        /// 满足数量时，可得到的赠品数量
        /// </summary>
        public decimal PurchaseFreeQty { get; set; }
        /// <summary>
        /// 限制客户购买数量
        /// </summary>
        public decimal limitCustQty { get; set; }
        /// <summary>
        /// 限制总共购买数量
        /// </summary>
        public decimal limitTtlQty { get; set; }
        /// <summary>
        /// 赠送采购价格
        /// </summary>
        public decimal? PurchasePrice { get; set; }
        /// <summary>
        /// 排除类型
        /// </summary>
        public string excludeItem { get; set; }//排除标志 1-排除，2-包含
        /// <summary>
        /// Reads excludeItem on every access. "1" gives ExcludeType.one and "2" gives
        /// ExcludeType.Tow; null, empty or any other text keeps the value from new ExcludeType(),
        /// the type's default.
        /// </summary>
        public ExcludeType excludeType
        {
            get
            {
                ExcludeType type = new ExcludeType();
                // The two checks test different exact strings, so at most one of them assigns. The
                // match is case-sensitive and does not trim, so " 1" falls through to the default.
                if (!string.IsNullOrEmpty(excludeItem)) { if ((excludeItem ?? "").Equals("1")) type = ExcludeType.one; }
                if (!string.IsNullOrEmpty(excludeItem)) { if ((excludeItem ?? "").Equals("2")) type = ExcludeType.Tow; }
                return type;
            }
        }
        /// <summary>
        /// 促销执行价格
        /// </summary>
        public decimal PromDiscPrice { get; set; }

        /// <summary>
        /// Maps ItemType to PromItemType on every read, ignoring letter case. Null or empty gives
        /// Empty, ALL gives ALL, SKU or ITEM gives SKU, and BRAND, CATEGORY and VENDOR give their
        /// own members. Any other text keeps new PromItemType(), the type's default.
        /// </summary>
        public PromItemType ItemTypeS
        {
            get
            {
                // Each later check compares a different literal, so at most one assignment runs
                // after this default. For example, "Item" upper-cases to ITEM and yields SKU,
                // while "item " with a trailing space matches nothing.
                PromItemType type = new PromItemType();
                if (string.IsNullOrEmpty(this.ItemType))
                {
                    type = PromItemType.Empty;
                }
                if ((this.ItemType ?? "").ToUpper() == "ALL")
                {
                    type = PromItemType.ALL;
                }
                if ((this.ItemType ?? "").ToUpper() == "SKU" || (this.ItemType ?? "").ToUpper() == "ITEM")//商品
                {
                    type = PromItemType.SKU;
                }
                if ((this.ItemType ?? "").ToUpper() == "BRAND")//品牌
                {
                    type = PromItemType.BRAND;
                }
                if ((this.ItemType ?? "").ToUpper() == "CATEGORY")//分类
                {
                    type = PromItemType.CATEGORY;
                }
                if ((this.ItemType ?? "").ToUpper() == "VENDOR")//供应商
                {
                    type = PromItemType.VENDOR;
                }
                return type;
            }
        }
        public decimal vendorFixedRebate { get; set; }
        public decimal shoppeFixedRate { get; set; }
        public string UnitName { get; set; }
        public string CateName { get; set; }
        public string VendorName { get; set; }
        public string Specification { get; set; }
        public string PlaceOrigin { get; set; }
        public string SelfNum { get; set; }
        public string GRADE { get; set; }
        public string COMPONENT { get; set; }
        /// <summary>
        /// The promotion start and end dates are plain strings; nothing here parses or orders them.
        /// </summary>
        public string PromStartDate { get; set; }
        public string PromEndDate { get; set; }
    }

    /// <summary>
    /// Here ItemValue is a plain decimal that reads 0 when unset, unlike the nullable ItemValue on
    /// PromItemMaster.
    /// </summary>
    public class PromItemsMaster
    {
        private string _itemcode;
        private string _itemname;
        private decimal _retailprice;
        private decimal _vipprice1;
        private decimal _itemvalue;
        private string _id;
        private string _code;
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public string ItemName { get { return _itemname; } set { _itemname = value; } }
        public decimal RetailPrice { get { return _retailprice; } set { _retailprice = value; } }
        public decimal VipPrice1 { get { return _vipprice1; } set { _vipprice1 = value; } }
        public decimal ItemValue { get { return _itemvalue; } set { _itemvalue = value; } }
        public string Id { get { return _id; } set { _id = value; } }
        public string Code { get { return _code; } set { _code = value; } }
        public string RemarkName { get { return _remarkName; } set { _remarkName = value; } }
        private string _remarkName;

        private int Linq { get; set; }
    }
}
