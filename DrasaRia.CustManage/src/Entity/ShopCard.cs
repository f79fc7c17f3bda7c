/*
 * Holds customer-side data records with almost no behaviour of their own. These are a stored-value
 * card type that also carries the sale, payment, cashier and shift fields of one card sale, a tree
 * of points-multiplier rules, a points-adjustment request, and several times-card records. The
 * only logic sits in ShopCard, where two read-only labels are worked out from usedLimit on each
 * read and never stored. Every other member is an auto-property or a property over a private
 * field, so a value set is read back unchanged. A few string fields start as "" and two ShopCard
 * amounts start at zero, so those read as empty or zero rather than null until assigned.
 */
using System;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 储值卡类型
    /// </summary>
    [Serializable]
    public class ShopCard
    {
         public string id { get; set; }

         public string storeId { get; set; }

         public string cardName { get; set; }

         /// <summary>
         /// Read by both usedLimitName and expireDayName; only the exact text "0" counts as no
         /// limit, so null, "" or " 0" all fall into the limited branch.
         /// </summary>
         public string usedLimit { get; set; }

        /// <summary>
        /// Label built on each read: "0" gives 无限制 (no limit), and any other value, null included,
        /// gives 有限制.
        /// </summary>
        public string usedLimitName
        {
            get
            {
                return this.usedLimit == "0" ? "无限制" : "有限制";
            }
        }

        /// <summary>
        /// A plain int that reads 0 when never set; expireDayName shows it only when usedLimit is
        /// not "0".
        /// </summary>
        public int expireDay { get; set; }

        /// <summary>
        /// Chooses by usedLimit, not by expireDay. With usedLimit "0" it returns 无限期 whatever
        /// expireDay holds; otherwise it returns expireDay as text. For example, usedLimit "1" with
        /// expireDay 30 gives "30", and with expireDay unset gives "0".
        /// </summary>
        public string expireDayName
        {
            get
            {
                return this.usedLimit == "0" ? "无限期" : expireDay.ToString();
            }
        }

         public string allowSales { get; set; }

         public string usedType { get; set; }

         public string salesRule { get; set; }

         /// <summary>
         /// Nullable but initialised to 0.00M, so a new instance reads zero, not null, unless a
         /// caller stores null on purpose.
         /// </summary>
         public Decimal? scRetailPrice { get; set; } = 0.00M;

         /// <summary>
         /// Same zero default as scRetailPrice; nothing here derives one amount from the other, so
         /// each must be filled on its own.
         /// </summary>
         public Decimal? scRechageValue { get; set; } = 0.00M;

         public int isDelete { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
         public string custId { get; set; }
         /// <summary>
        /// 客户代号
        /// </summary>
         public string custCode { get; set; }
         /// <summary>
        /// POSId
        /// </summary>
         public string posId { get; set; }
         /// <summary>
        /// 销售人员代号
        /// </summary>
         public string salesManId { get; set; }
         /// <summary>
        /// 销售人员姓名
        /// </summary>
         public string salesManName { get; set; }
         /// <summary>
        /// 付款方式ID
        /// </summary>
         public string payId { get; set; }
         /// <summary>
        /// 付款方式代号
        /// </summary>
         public string payCode { get; set; }
         /// <summary>
        /// 付款方式名称
        /// </summary>
         public string payName { get; set; }
         /// <summary>
        /// 付款重金额
        /// </summary>
         public Decimal? payAmt { get; set; }
         /// <summary>
        /// 收到/找补 金额
        /// </summary>
         public Decimal? payChangeAmt { get; set; } 
         /// <summary>
        /// 第三方支付交易号
        /// </summary>
         public string transPayNo { get; set; }
    
         public string custShoppingcardLedgerId { get; set; }
         /// <summary>
        /// 储值卡ID
        /// </summary>
         public string shoppingcardId { get; set; }
         /// <summary>
        /// 备注
        /// </summary>
         public string remark { get; set; }
         /// <summary>
        /// 收银人代号
        /// </summary>
         public string cashierId { get; set; }
         /// <summary>
        /// 收银人代码
        /// </summary>
         public string cashierCode { get; set; }
         /// <summary>
        /// 收银人名称
        /// </summary>
         public string cashierName { get; set; }
         /// <summary>
        /// 交班Id
        /// </summary>
         public string handoverId { get; set; }
         public string buyStoreId { get; set; }
         public string createdBy { get; set; }
         /// <summary>
        /// 创建时间
        /// </summary>
         public string createdTime { get; set; }

        public string printTickerNum { get; set; }
    }



    #region 分类积分倍率
    /// <summary>
    /// 热费倍率组-Master
    /// </summary>
    [Serializable]
    public class CustMultiPoint
    {
        /// <summary>
        /// 客户生日多倍
        /// </summary>
        public CustBirthMultiP _CustBirthMultiP { get; set; }

        /// <summary>
        /// 客户等级多倍
        /// </summary>
        public CustGradeMultiP _CustGradeMultiP { get; set; }

        /// <summary>
        /// 特殊时段多倍
        /// </summary>
        public CustSpecialMultiP _CustSpecialMultiP { get; set; }

        /// <summary>
        /// 全场多倍
        /// </summary>
        public CustFixMultiP _CustFixMultiP { get; set; }

        /// <summary>
        /// 商品倍率
        /// </summary>
        public List<CustMultiPle> _CustMultiPleList { get; set; }
    }

    /// <summary>
    /// 客户生日多倍
    /// </summary>
    [Serializable]
    public class CustBirthMultiP
    {
        /// <summary>
        /// 分组集合
        /// </summary>
        public List<GroupList> GroupList { get; set; }
    }

    /// <summary>
    /// 客户等级多倍
    /// </summary>
    [Serializable]
    public class CustGradeMultiP
    {
        /// <summary>
        /// 分组集合
        /// </summary>
        public List<GroupList> GroupList { get; set; }
    }

    /// <summary>
    /// 特殊时段多倍
    /// </summary>
    [Serializable]
    public class CustSpecialMultiP
    {
        /// <summary>
        /// 分组集合
        /// </summary>
        public List<GroupList> GroupList { get; set; }
    }

    /// <summary>
    /// 全场多倍
    /// </summary>
    [Serializable]
    public class CustFixMultiP
    {
        /// <summary>
        /// Whole-store switch held as an int that reads 0 when unset; this class does not check
        /// MultiValue, Option or Condition against it.
        /// </summary>
        public int CustOpenFixMultiP { get; set; }

        /// <summary>
        /// Kept as text, unlike CustMultiPle.MultiValue, which is a decimal, so a non-numeric value
        /// is not rejected here and numeric use needs parsing.
        /// </summary>
        public string MultiValue { get; set; }

        public string Option { get; set; }

        public string Condition { get; set; }
    }

    /// <summary>
    /// One group inside the birthday, grade and special-period rules: a multiplier and a date
    /// window, both as text, plus the list of grades the group applies to.
    /// </summary>
    [Serializable]
    public class GroupList {
        public string MultiValue { get; set; }
        /// <summary>
        /// Start and end are free strings with no format or order check, so an end earlier than the
        /// start passes through unnoticed.
        /// </summary>
        public string StartDate { get; set; }

        public string EndDate { get; set; }
        /// <summary>
        /// Null until assigned, so code walking a group's grades has to allow for a missing list.
        /// </summary>
        public List<GradeList> GradeList { get; set; }
    }
    [Serializable]
    public class GradeList
    {
        /// <summary>
        /// The only member, so a group names its grades by id alone.
        /// </summary>
        public string GradeId { get; set; }
    }

    /// <summary>
    /// 客户倍率
    /// </summary>
    [Serializable]
    public class CustMultiPle
    {
        /// <summary>
        /// 倍率
        /// </summary>
        public decimal MultiValue { get; set; } = 1;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate { get; set; }
        /// <summary>
        /// A single grade id, where GroupList holds a list of GradeList entries; converting between
        /// the two shapes means expanding or collapsing that list.
        /// </summary>
        public string GradeId { get; set; }

        /// <summary>
        /// 全场多倍
        /// </summary>
        public int CustOpenFixMultiP { get; set; }

        /// <summary>
        /// 方式
        /// </summary>
        public string Option { get; set; }

        /// <summary>
        /// 条件
        /// </summary>
        public string Condition { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
    #endregion


    /// <summary>
    /// Points-adjustment request, not marked [Serializable] unlike the multiplier types; the
    /// adjustment count is text, so nothing here checks that it is a number.
    /// </summary>
    public class CustPointBlankingJson
    {
        /// <summary>
        /// 客户Id
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 积分调整数量
        /// </summary>
        public string adjustPointNum { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }

    /// <summary>
    /// 客户次卡服务项目列表主表
    /// </summary>
    public class CustTimesListMaster
    {
        /// <summary>
        /// Each property over a private field behaves like an auto-property: the getter returns
        /// exactly what the setter stored, and null when unset.
        /// </summary>
        public string custItemTimestId { get { return this._custitemtimestid; } set { this._custitemtimestid = value; } } private string _custitemtimestid;
        public string timesGroupId { get { return this._timesgroupid; } set { this._timesgroupid = value; } } private string _timesgroupid;
        public string custItemTimestName { get { return this._custitemtimestname; } set { this._custitemtimestname = value; } } private string _custitemtimestname;
        /// <summary>
        /// An int that reads 0 until set, while itemQty below is a nullable decimal that reads
        /// null, so an unset count and an unset quantity look different.
        /// </summary>
        public int consumeQty { get { return this._consumeqty; } set { this._consumeqty = value; } } private int _consumeqty;
        public string custItemTimesLedgerId { get { return this._custitemtimesledgerid; } set { this._custitemtimesledgerid = value; } } private string _custitemtimesledgerid;
        /// <summary>
        /// Both retail prices are independent nullable values; nothing keeps the current price tied
        /// to orgItemRetailPrice.
        /// </summary>
        public decimal? itemRetailPrice { get; set; }
        public decimal? orgItemRetailPrice { get; set; }
        public decimal? itemQty { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Times-group record whose timesGroupId starts as "" rather than null, while id and storeId
    /// start as null.
    /// </summary>
    public class RetuanTimesGroupMaster
    {
        public string id { get { return this._id; } set { this._id = value; } } private string _id;
        public string storeId { get { return this._storeId; } set { this._storeId = value; } } private string _storeId;
        public string timesGroupId
        {
            get
            {
                return this.timesgroupid;
            }
            set
            {
                this.timesgroupid = value;
            }
        }
        /// <summary>
        /// The "" initial value means a fresh instance never yields null for timesGroupId, though
        /// the setter can still store null.
        /// </summary>
        private string timesgroupid = "";
        /// <summary>
        /// Reads 0 until set, which is indistinguishable from a group consumption count that is
        /// really zero.
        /// </summary>
        public int groupConsumeQty { get { return this._groupconsumeqty; } set { this._groupconsumeqty = value; } } private int _groupconsumeqty;
    }

    /// <summary>
    /// Times-card item record pairing an item with a count, cost and retail prices, validity, usage
    /// limits and deduction settings; every member is stored exactly as given, with no checks
    /// between them.
    /// </summary>
    public class ItemTimesGroupMaster
    {
        /// <summary>
        /// Initialised to "" so searchDetail reads empty, not null, on a new instance.
        /// </summary>
        private string searchdetail = "";
        //
        // 摘要:
        //     列表页专用搜索字段
        public string searchDetail
        { 
            get { return this.searchdetail; }
            set { this.searchdetail = value; } 
        }
        public string id { get { return this._id; } set { this._id = value; } } private string _id;
        public string storeId { get { return this._storeId; } set { this._storeId = value; } } private string _storeId;
        public string timesRefId { get { return this._timesrefid; } set { this._timesrefid = value; } } private string _timesrefid;
        public string itemId { get { return this._itemId; } set { this._itemId = value; } } private string _itemId;
        public string itemCode { get { return this._itemCode; } set { this._itemCode = value; } } private string _itemCode;
        public string itemName { get { return this._itemname; } set { this._itemname = value; } } private string _itemname;
        /// <summary>
        /// The cost and times prices are plain decimals that read 0 when unset, whereas
        /// itemRetailPrice and orgItemRetailPrice can read null, so callers have to handle both
        /// cases.
        /// </summary>
        public decimal itemCostPrice { get { return this._itemCostPrice; } set { this._itemCostPrice = value; } } private decimal _itemCostPrice;
        public decimal? itemRetailPrice { get; set; }
        public decimal? orgItemRetailPrice { get; set; }
        public int timesQty { get { return this._timesQty; } set { this._timesQty = value; } } private int _timesQty;
        public decimal timesCostPrice { get { return this._timesCostPrice; } set { this._timesCostPrice = value; } } private decimal _timesCostPrice;
        public decimal timesRetailPrice { get { return this._timesretailprice; } set { this._timesretailprice = value; } } private decimal _timesretailprice;
        /// <summary>
        /// The validity type, day count and both dates are all strings with no parsing or
        /// consistency check, so a day count and a date range can both be filled and disagree.
        /// </summary>
        public string efType { get { return this._efType; } set { this._efType = value; } } private string _efType;
        public string efDays { get { return this._efDays; } set { this._efDays = value; } } private string _efDays;
        public string efStartDate { get { return this._efStartDate; } set { this._efStartDate = value; } } private string _efStartDate;
        public string efEndDate { get { return this._efEndDate; } set { this._efEndDate = value; } } private string _efEndDate;
        /// <summary>
        /// The limit type is text and the limit count an int that defaults to 0, so an unset limit
        /// count reads the same as a limit of zero.
        /// </summary>
        public string usedLimitType { get { return this._usedLimitType; } set { this._usedLimitType = value; } } private string _usedLimitType;
        public int usedLimitTimes { get { return this._usedLimitTimes; } set { this._usedLimitTimes = value; } } private int _usedLimitTimes;
        public string remark { get { return this._remark; } set { this._remark = value; } } private string _remark;
        public string timesName { get { return this._timesName; } set { this._timesName = value; } } private string _timesName;
        public string createdTime { get { return this._createdtime; } set { this._createdtime = value; } } private string _createdtime;
        public string createdBy { get { return this._createdby; } set { this._createdby = value; } } private string _createdby;
        /// <summary>
        /// The deduction type is text and the value a non-nullable decimal, so an unset deduction
        /// reads as 0.
        /// </summary>
        public string deductType { get { return this._deducttype; } set { this._deducttype = value; } } private string _deducttype;
        public decimal deductValue { get { return this._deductvalue; } set { this._deductvalue = value; } } private decimal _deductvalue;
        public int LineNo { get { return this.lineNo; } set { this.lineNo = value; } } private int lineNo;
        /// <summary>
        /// Starts as "" like RetuanTimesGroupMaster.timesGroupId, so a new instance gives an empty
        /// group id rather than null.
        /// </summary>
        public string timesGroupId { get { return this.timesgroupid; } set { this.timesgroupid = value; } } private string timesgroupid = "";
        public int groupConsumeQty { get { return this.groupconsumeqty; } set { this.groupconsumeqty = value; } } private int groupconsumeqty;

        /// <summary>
        /// 定期卡商品消费是否减库存 1 减库存 0不减库存
        /// </summary>
        public int isDeductStock { get { return this._isdeductstock; } set { this._isdeductstock = value; } } private int _isdeductstock;

        /// <summary>
        /// 单次使用
        /// </summary>
        public decimal? perUseTimesQty { get { return this._perUseTimesQty; } set { this._perUseTimesQty = value; } } private decimal? _perUseTimesQty;

    }
}
