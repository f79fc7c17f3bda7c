/*
 * Represents a customer's count card: card, item, validity, usage-limit, payment and staff fields,
 * plus grid state in actImage and check. The remaining count comes from timesQty minus usedTimes
 * through usedTimess. The nolimittimes flag makes timesQtyName and usedTimessName show an
 * unlimited label instead of either number. timesGroupTypeName turns the group type code into a
 * display name and uses one label for anything it does not recognise. A card can carry its group
 * items in timesgroups and its member cards in custtimesList, and most numeric-looking fields are
 * strings that this class never parses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DrasaRia.CustManage.Entity
{
    public class CustItemTimesMaster
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private String _storeId;

        public String storeId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        /// <summary> 
        /// POS机Id
        /// </summary> 
        public string posId { get; set; }
        /// <summary> 
        /// 购卡日期
        /// </summary> 
        public string purchaseDate { get; set; }
        /// <summary> 
        /// 顾客ID
        /// </summary> 
        public string custId { get; set; }
        /// <summary>
        /// 顾客编码
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 顾客名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 次卡ID
        /// </summary>
        public string itemTimesId { get; set; }
        private String _itemTimesCode;

        /// <summary>
        /// 次卡编码
        /// </summary>
        public String itemTimesCode
        {
            get { return _itemTimesCode; }
            set { _itemTimesCode = value; }
        }
        private String _itemTimesName;

        /// <summary>
        /// 次卡名称
        /// </summary>
        public String itemTimesName
        {
            get { return _itemTimesName; }
            set { _itemTimesName = value; }
        }
        private String _itemId;

        /// <summary>
        /// 商品ID
        /// </summary> 
        public String itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private String _itemCode;

        /// <summary>
        /// 商品编码
        /// </summary>
        public String itemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public String itemName { get; set; }

        /// <summary>
        /// Prices are strings on this class, while CustItemTimesLedger keeps timesCostPrice and
        /// timesRetailPrice as nullable decimals, so moving values between them needs parsing or
        /// formatting.
        /// </summary>
        private String _timesCostPrice;

        public String timesCostPrice
        {
            get { return _timesCostPrice; }
            set { _timesCostPrice = value; }
        }
        private String _timesRetailPrice;

        public String timesRetailPrice
        {
            get { return _timesRetailPrice; }
            set { _timesRetailPrice = value; }
        }
        /// <summary>
        /// Validity bounds are plain strings. Nothing here parses them or checks that the start
        /// comes before the end.
        /// </summary>
        private String _efStartDate;

        public String efStartDate
        {
            get { return _efStartDate; }
            set { _efStartDate = value; }
        }
        private String _efEndDate;

        public String efEndDate
        {
            get { return _efEndDate; }
            set { _efEndDate = value; }
        }

        /// <summary>
        /// Total count. timesQtyName reads this field directly and usedTimess reads it through
        /// timesQty, so both labels see the same value.
        /// </summary>
        private int _timesQty;

        public int timesQty
        {
            get { return _timesQty; }
            set { _timesQty = value; }
        }

        /// <summary>
        /// Count already used, subtracted from timesQty by usedTimess.
        /// </summary>
        private int _usedTimes;

        public int usedTimes
        {
            get { return _usedTimes; }
            set { _usedTimes = value; }
        }
        private string _remark;

        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        private String _createdtime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public String createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        private String _createdby;

        /// <summary>
        /// 创建人ID
        /// </summary>
        public String createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        private String _define1;

        /// <summary> 
        /// 备用字段define1
        /// </summary> 
        public String define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        private String _define2;

        /// <summary> 
        /// 备用字段define2
        /// </summary> 
        public String define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        public string sysUpdateTime { get; set; }
        #region 销售员
        /// <summary>
        /// 销售员
        /// </summary>
        private string _salesmanId;
        public string salesmanId
        {
            get { return _salesmanId; }
            set { _salesmanId = value; }
        }
        /// <summary>
        /// 销售员code
        /// </summary>
        private string _salesmanCode;
        public string salesmanCode
        {
            get { return _salesmanCode; }
            set { _salesmanCode = value; }
        }
        /// <summary>
        /// 销售员名称
        /// </summary>
        private string _salesmanName;
        public string salesmanName
        {
            get { return _salesmanName; }
            set { _salesmanName = value; }
        }
        #endregion
        #region 异次卡抵扣
        /// <summary>
        /// 异次卡抵扣规则 1.用同款新次卡抵扣
        /// </summary>
        private string _deductType;
        public string deductType
        {
            get { return _deductType; }
            set { _deductType = value; }
        }
        /// <summary>
        /// 异次卡抵扣总金额
        /// </summary>
        private string _deductAmt;
        public string deductAmt
        {
            get { return _deductAmt; }
            set { _deductAmt = value; }
        }
        #endregion
        #region 次卡有效期
        /// <summary>
        /// 有效期类型
        /// </summary>
        private string _efType;
        public string efType
        {
            get { return _efType; }
            set { _efType = value; }
        }
        /// <summary>
        /// 有效天数
        /// </summary>
        private string _efDays;
        public string efDays
        {
            get { return _efDays; }
            set { _efDays = value; }
        }
        #endregion
        #region 次卡使用限制
        /// <summary>
        /// 使用限制类型
        /// </summary>
        private string _usedLimitType;
        /// <summary>
        /// The usage-limit type and the daily count are plain strings. This class does not compare
        /// them with usedTimes or enforce them.
        /// </summary>
        public string usedLimitType
        {
            get { return _usedLimitType; }
            set { _usedLimitType = value; }
        }
        /// <summary>
        /// 每日可使用次数
        /// </summary>
        private string _usedLimitTimes;
        public string usedLimitTimes
        {
            get { return _usedLimitTimes; }
            set { _usedLimitTimes = value; }
        }
        #endregion
        /// <summary>
        /// 操作按钮图标
        /// </summary>
        public Image actImage { get; set; }
        /// <summary>
        /// Grid selection flag, false on a new instance.
        /// </summary>
        private bool _check;
        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }

        /// <summary>
        /// 次卡搜索条件
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 套卡次卡id
        /// </summary>
        public string custItemTimesLedgerId { get; set; }

        /// <summary>
        /// 消耗次数
        /// </summary>
        public string consumeQty { get; set; }

        /// <summary>
        /// Backing field that the getter below overwrites on every read.
        /// </summary>
        private int _usedTimess;
        /// <summary>
        /// 使用次数
        /// </summary>
        public int usedTimess
        {
            // The getter recomputes timesQty minus usedTimes on every read, so a value assigned
            // through the setter does not survive the next read. Example: timesQty 10 and
            // usedTimes 3 returns 7. usedTimes 12 with timesQty 10 returns -2, because nothing
            // clamps the result at zero.
            get { _usedTimess = timesQty - usedTimes; return _usedTimess; }
            set { _usedTimess = value; }
        }

        private string _timesgrouptype;
        /// <summary>
        /// 次卡类型
        /// </summary>
        public string timesGroupType
        {
            get
            {
                return _timesgrouptype;
            }
            set
            {
                _timesgrouptype = value;
            }
        }

        /// <summary>
        /// 次卡类型名称
        /// </summary>
        public string timesGroupTypeName
        {
            get
            {
                // Codes are compared with ==, an exact ordinal match, so case and spaces matter.
                // ST gives 普通次卡, GDT gives 固定套卡 and SDT gives 共享套卡.
                if (_timesgrouptype == "ST")
                {
                    return "普通次卡";
                }
                else if (_timesgrouptype == "GDT")
                {
                    return "固定套卡";
                }
                else if (_timesgrouptype == "SDT")
                {
                    return "共享套卡";
                }
                else
                {
                    // Null, empty, lowercase variants and any other code all fall through here, so
                    // an unset group type displays as 活动套卡.
                    return "活动套卡";
                }
            }
        }

        /// <summary>
        /// Backing field for custItemTimesGroupId. It is separate from _timesgroupid, which backs
        /// timesGroupId, so the two ids never affect each other.
        /// </summary>
        private string _custitemyimesgroupid;
        /// <summary>
        /// 顾客次卡套卡ID
        /// </summary>
        public string custItemTimesGroupId
        {
            get { return _custitemyimesgroupid; }
            set { _custitemyimesgroupid = value; }
        }
        /// <summary>
        /// 商品消耗次数
        /// </summary>
        public int groupConsumeQty { get; set; }

        /// <summary>
        /// 次卡下具体商品集合
        /// </summary>
        public List<ItemTimesGroupMaster> timesgroups { get; set; }

        /// <summary>
        /// 次卡下次卡集合
        /// </summary>
        public List<CustTimesListMaster> custtimesList { get; set; }

        /// <summary>
        /// Backing field for timesGroupId, whose property is declared further down after timesType.
        /// </summary>
        private string _timesgroupid;

        private string _timesedit;
        /// <summary>
        /// 次卡编辑类型 售卡是newtime  续卡是oldtime
        /// </summary>
        public string timesEdit
        {
            get { return _timesedit; }
            set { _timesedit = value; }
        }

        /// <summary>
        /// 每日生效次数总和
        /// </summary>
        public decimal? outTimesQty { get; set; }
        /// <summary>
        ///  每次使用次数
        /// </summary>
        public decimal? perUseTimesQty { get; set; }
        /// <summary>
        /// 次卡消耗金额
        /// </summary>
        public decimal? consumeAmt { get; set; }

        private string _custitemtimestid;
        /// <summary>
        /// 顾客次卡ids
        /// </summary>
        public string custItemTimestId
        {
            get { return _custitemtimestid; }
            set { _custitemtimestid = value; }
        }

        /// <summary>
        /// A raw code with no label mapping on this class, unlike timesTypeName on
        /// CustItemTimesLedger.
        /// </summary>
        private string _timestype;
        /// <summary>
        /// 次卡类型
        /// </summary>
        public string timesType
        {
            get { return _timestype; }
            set { _timestype = value; }
        }
        /// <summary>
        /// 套卡ID
        /// </summary>
        public string timesGroupId
        {
            // Reads _timesgroupid. timesGroupTypeName does not depend on this id, only on
            // timesGroupType.
            get { return _timesgroupid; }
            set { _timesgroupid = value; }
        }


        /// <summary>
        /// 原次卡的金额
        /// </summary>
        public decimal? itemRetailPrice { get; set; }

        /// <summary>
        /// 原次卡的金额(原始的)
        /// </summary>
        public decimal? orgItemRetailPrice { get; set; }

        /// <summary> 
        /// 收款方式ID
        /// </summary> 
        public string payId { get; set; }
        /// <summary> 
        /// 收款方式编码
        /// </summary> 
        public string payCode { get; set; }
        /// <summary> 
        /// 收款方式名称
        /// </summary> 
        public string payName { get; set; }
        /// <summary> 
        /// 收银员id
        /// </summary> 
        public string cashierId { get; set; }
        /// <summary> 
        /// 收银员code
        /// </summary> 
        public string cashierCode { get; set; }
        /// <summary> 
        /// 收银员名称
        /// </summary> 
        public string cashierName { get; set; }

        /// <summary>
        /// Both the backing field and the property are public, so writing either one changes what
        /// timesQtyName and usedTimessName report.
        /// </summary>
        public string _nolimittimes;
        public string nolimittimes
        {
            get { return _nolimittimes; }
            set { _nolimittimes = value; }
        }

        public string timesQtyName
        {
            get
            {
                // Only "1" counts as unlimited, and the comparison ignores case. Null, "0" or any
                // other text shows the number instead.
                if ((this._nolimittimes != null) && (string.Compare(this._nolimittimes, "1", true) == 0))
                {
                    return "无限次数";
                }
                else
                {
                    // Reads the backing field directly, so the result is timesQty as text, for
                    // example "10".
                    return _timesQty.ToString();
                }
            }
        }

        public string usedTimessName
        {
            get
            {
                // The same unlimited test as in timesQtyName, written out separately. A change to
                // the rule must be made in both getters to keep the two labels consistent.
                if ((this._nolimittimes != null) && (string.Compare(this._nolimittimes, "1", true) == 0))
                {
                    return "无限次数";
                }
                else
                {
                    // Uses the recomputed remaining count: timesQty 10 and usedTimes 3 show "7",
                    // and an overdrawn card shows a negative number such as "-2".
                    return usedTimess.ToString();
                }
            }
        }
        /// <summary>
        /// 交班对象Id
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// 次卡原有效期结束时间
        /// </summary>
        public string orgEfEndDate { get; set; }

        /// <summary>
        /// 可适用次数
        /// </summary>
        public decimal? curUsableTimesQty { get; set; }
    }
}
