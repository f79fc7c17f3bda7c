using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 课/门票列表
    /// </summary>
    public class TimesMaster
    {
        private string _id;
        /// <summary>
        /// 主键(项目+店铺+课/门票+XXXXXX)
        /// </summary>
        public string id { get { return _id; } set { _id = value; } }

        private string _storeId;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { get { return _storeId; } set { _storeId = value; } }

        private string _timesCode;
        /// <summary>
        /// 课/门票编码
        /// </summary>
        public string timesCode { get { return _timesCode; } set { _timesCode = value; } }

        private string _timesName;
        /// <summary>
        /// 课/门票名称
        /// </summary>
        public string timesName { get { return _timesName; } set { _timesName = value; } }

        private string _itemId;
        /// <summary>
        /// 课/门票对应的商品ID(商品为服务类型)
        /// </summary>
        public string itemId { get { return _itemId; } set { _itemId = value; } }

        private string _itemCode;
        /// <summary>
        /// 课/门票对应的商品编码
        /// </summary>
        public string itemCode { get { return _itemCode; } set { _itemCode = value; } }
        /// <summary>
        /// 课/门票对应的商品的成本价 
        /// </summary>
        public decimal? itemCostPrice { get; set; }


        /// <summary>
        /// This field is an int here, but ItemTimesMaster.timesQty is a string, so copying between
        /// the two types needs a conversion.
        /// </summary>
        private int _timesQty;
        /// <summary>
        /// 次数//固定多次默认值为“1”
        /// </summary>
        public int timesQty { get { return _timesQty; } set { _timesQty = value; } }

        private decimal _timesCostPrice;
        /// <summary>
        /// 课/门票成本价
        /// </summary>
        public decimal timesCostPrice { get { return _timesCostPrice; } set { _timesCostPrice = value; } }

        private decimal _timesRetailPrice;
        /// <summary>
        /// 课/门票销售价
        /// </summary>
        public decimal timesRetailPrice { get { return _timesRetailPrice; } set { _timesRetailPrice = value; } }

        /// <summary>
        /// The validity type and the day and date fields are all strings. Parsing and comparing
        /// them is left to the callers.
        /// </summary>
        private string _efType;
        /// <summary>
        /// 有效期类型（0:长期有效，1：、:下次开卡启用，2：期间有效，3：期限有效）
        /// </summary>
        public string efType { get { return _efType; } set { _efType = value; } }

        /// <summary>
        /// Kept as a string, so an empty or non-numeric value has to be handled wherever it is
        /// converted to a number of days.
        /// </summary>
        private string _efDays;
        /// <summary>
        /// 有效天数
        /// </summary>
        public string efDays { get { return _efDays; } set { _efDays = value; } }

        private string _efStartDate;
        /// <summary>
        /// 有效日期起
        /// </summary>
        public string efStartDate { get { return _efStartDate; } set { _efStartDate = value; } }

        private string _efEndDate;
        /// <summary>
        /// 有效日期止
        /// </summary>
        public string efEndDate { get { return _efEndDate; } set { _efEndDate = value; } }

        private string _usedLimitType;
        /// <summary>
        /// 使用次数限制类型（0:无限制，1：每日限制，2：每月限制，3：每年限制）
        /// </summary>
        public string usedLimitType { get { return _usedLimitType; } set { _usedLimitType = value; } }

        /// <summary>
        /// The value -999 is a sentinel for no limit. Arithmetic on this field must check for it
        /// first, or a decrement would turn it into a real, negative count.
        /// </summary>
        private int _usedLimitTimes;
        /// <summary>
        /// 使用次数（-999表示无限制）
        /// </summary>
        public int usedLimitTimes { get { return _usedLimitTimes; } set { _usedLimitTimes = value; } }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get { return _remark; } set { _remark = value; } }

        /// <summary>
        /// isUpload and isDelete are int flags, not bool, matching the stored columns.
        /// </summary>
        private int _isupload;
        /// <summary>
        /// 已上传
        /// </summary>
        public int isUpload { get { return _isupload; } set { _isupload = value; } }

        private int _isdelete;
        /// <summary>
        /// 已删除
        /// </summary>
        public int isDelete { get { return _isdelete; } set { _isdelete = value; } }

        private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get { return _createdtime; } set { _createdtime = value; } }

        private string _createdby;
        /// <summary>
        /// 新增人
        /// </summary>
        public string createdBy { get { return _createdby; } set { _createdby = value; } }

        private string _lastupdatetime;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }

        private string _lastupdateby;
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }

        private string _define1;
        /// <summary>
        /// 自定义1（用于区分是否后台系统新商品的标志）
        /// </summary>
        public string define1 { get { return _define1; } set { _define1 = value; } }

        private string _define2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2 { get { return _define2; } set { _define2 = value; } }

        /// <summary>
        /// 同步项目的EDGY数据值
        /// </summary>
        public int shardingDB { get; set; }

        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 课/门票图片
        /// </summary>
        public System.Drawing.Image actImage { get; set; }

        /// <summary>
        /// 是否选择
        /// </summary>
        private bool _check;
        /// <summary>
        /// This is a UI selection flag on the entity. It is not part of the stored record.
        /// </summary>
        public bool check { get { return _check; } set { _check = value; } }


        /// <summary>
        /// 课/门票编码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId { get; set; }

        public string posId { get; set; }

        public string salesManId { get; set; }

        /// <summary>
        /// 支付ID
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 支付编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 支付名称
        /// </summary>
        public string payName { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public string payAmt { get; set; }


        /// <summary>
        /// 找零金额
        /// </summary>
        public string payChangeAmt { get; set; }

        /// <summary>
        /// 交易单号
        /// </summary>
        public string transPayNo { get; set; }

        /// <summary>
        /// 课/门票消费账服务单根据取得的课/门票序列号进行更新
        /// </summary>
        public string custItemTimesLedgerId { get; set; }

        /// <summary>
        /// 使用次数后，修改后的可使用次数不能小于0（当-999表示无限制）
        /// </summary>
        public string itemTimesId { get; set; }

        /// <summary>
        /// This is the backing field that the timesGroupTypeName switch reads, not the public
        /// property.
        /// </summary>
        private string _timesgrouptype;
        /// <summary>
        /// (ST:单次卡 GDT：固定套餐卡 SDT:套套餐卡)
        /// </summary>
        public string timesGroupType
        {
            // This is the backing field read by timesGroupTypeName, so the display name always
            // follows whatever value is stored here.
            get { return _timesgrouptype; }
            set { _timesgrouptype = value; }
        }

        /// <summary>
        /// 卡种名称
        /// </summary>
        public string timesGroupTypeName
        {
            get
            {
                // Any value other than "ST", "GDT" or "SDT", including null, falls through to the
                // last branch, so an unknown or unset group type still gets a display name and
                // never returns null.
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
                    return "活动套卡";
                }
            }
        }

        /// <summary>
        /// Holds the linked detail data that the GDT and SDT group types need. Its format is set by
        /// the code that writes it.
        /// </summary>
        private string _timesdetail;
        /// <summary>
        /// timesGroupType=GDT\SDT需要关联明细单据
        /// </summary>
        public string timesDetail
        {
            get { return _timesdetail; }
            set { _timesdetail = value; }
        }


        /// <summary>
        /// Stored as a string code. Readers have to compare it with text such as "1" to "4", not
        /// with numbers.
        /// </summary>
        private string _deducttype;
        /// <summary>
        /// 计次折扣类型（1：无折扣 2：折扣 3：减法 4：特价）
        /// </summary>
        public string deductType
        {
            get { return _deducttype; }
            set { _deducttype = value; }
        }

        /// <summary>
        /// This value is read together with deductType, so its meaning (a rate, an amount to
        /// subtract or a special price) depends on that code.
        /// </summary>
        private decimal _deductvalue;
        /// <summary>
        /// 计次折扣值
        /// </summary>
        public decimal deductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }

        private string _itemname;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string itemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }

        /// <summary>
        /// Uses int flags, 0 or 1, rather than bool, so other values can be stored and callers
        /// should test for 1 explicitly.
        /// </summary>
        private int _isdeductstock;
        /// <summary>
        /// 是否扣减产品库存（0 不扣减  1  扣减）
        /// </summary>
        public int isDeductStock
        {
            get { return _isdeductstock; }
            set { _isdeductstock = value; }
        }

        /// <summary>
        /// 计次套餐包(3.0加)
        /// </summary>
        public List<ItemTimesGroupMaster> timesgroups { get; set; }

    }

    /// <summary>
    /// 门店课程明细表
    /// </summary>
    public class ItemTimesMaster
    {
        private string _id;
        /// <summary>
        /// 主键(项目+店铺+课程+XXXXXX)
        /// </summary>
        public string id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 课程编码
        /// </summary>
        public string timesCode { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string timesName { get; set; }

        /// <summary>
        /// 课程对应的商品ID(商品为服务类型)
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 课程对应的商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 课程对应的商品的成本价
        /// </summary>
        public decimal? itemCostPrice { get; set; }

        /// <summary>
        /// 次数//固定多次默认值为“1”
        /// </summary>
        public string timesQty { get; set; }

        /// <summary>
        /// 课程成本价
        /// </summary>
        public decimal timesCostPrice { get; set; }

        /// <summary>
        /// 课程销售价
        /// </summary>
        public decimal timesRetailPrice { get; set; }

        /// <summary>
        /// 有效期类型（0:长期有效，1：、:下次开卡启用，2：期间有效，3：期限有效）
        /// </summary>
        public string efType { get; set; }

        /// <summary>
        /// 有效天数
        /// </summary>
        public string efDays { get; set; }

        /// <summary>
        /// 有效日期起
        /// </summary>
        public string efStartDate { get; set; }

        /// <summary>
        /// 有效日期止
        /// </summary>
        public string efEndDate { get; set; }

        /// <summary>
        /// 使用次数限制类型（0:无限制，1：每日限制，2：每月限制，3：每年限制）
        /// </summary>
        public string usedLimitType { get; set; }

        /// <summary>
        /// 使用次数（-999表示无限制）
        /// </summary>
        public int usedLimitTimes { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 已上传
        /// </summary>
        public int isUpload { get; set; }

        /// <summary>
        /// 已删除
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 新增人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 自定义1（用于区分是否后台系统新商品的标志）
        /// </summary>
        public string define1 { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2 { get; set; }

        /// <summary>
        /// 同步项目的EDGY数据值
        /// </summary>
        public int shardingDB { get; set; }

        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 卡种图片
        /// </summary>
        public System.Drawing.Image actImage { get; set; }

        /// <summary>
        /// 是否选择
        /// </summary>
        public bool check { get; set; }


        /// <summary>
        /// 课程编码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId { get; set; }

        public string posId { get; set; }

        public string salesManId { get; set; }

        /// <summary>
        /// 支付ID
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 支付编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 支付名称
        /// </summary>
        public string payName { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public string payAmt { get; set; }


        /// <summary>
        /// 找零金额
        /// </summary>
        public string payChangeAmt { get; set; }

        /// <summary>
        /// 交易单号
        /// </summary>
        public string transPayNo { get; set; }

        /// <summary>
        /// 课程消费账服务单根据取得的课/门票序列号进行更新
        /// </summary>
        public string custItemTimesLedgerId { get; set; }

        /// <summary>
        /// 使用次数后，修改后的可使用次数不能小于0（-999表示无限制）
        /// </summary>
        public string itemTimesId { get; set; }

        /// <summary>
        /// 购买课程的数量
        /// </summary>
        public string Quantity { get; set; }

        /// <summary>
        /// 是否无限次数
        /// </summary>
        public string nolimittimes { get; set; } = "0";

        /// <summary>
        /// This is the backing field read by timesGroupTypeName.
        /// </summary>
        private string _timesgrouptype;
        /// <summary>
        /// (ST:单次卡 GDT：固定套餐卡 SDT:套套餐卡)
        /// </summary>
        public string timesGroupType
        {
            get { return _timesgrouptype; }
            set { _timesgrouptype = value; }
        }

        /// <summary>
        /// 卡种名称
        /// </summary>
        public string timesGroupTypeName
        {
            get
            {
                // Same mapping as TimesMaster.timesGroupTypeName. Any value that is not "ST",
                // "GDT" or "SDT", including null, gets the last name, so the two copies have to be
                // kept in step.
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
                    return "活动套卡";
                }
            }
        }

        /// <summary>
        /// 课程明细（timesGroupType=GDT\SDT需要关联明细单据）
        /// </summary>
        public string timesDetail { get; set; }

        /// <summary>
        /// 课程计次折扣类型（无折扣，折扣，减法，特价）
        /// </summary>
        public string deductType { get; set; }

        /// <summary>
        /// 课程计次折扣值
        /// </summary>
        public decimal deductValue { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 是否扣减产品库存（0 不扣减  1  扣减）
        /// </summary>
        public int isDeductStock { get; set; }

        /// <summary>
        /// 收款员ID
        /// </summary>
        public string cashierId { get; set; }

        /// <summary>
        /// 收款员CODE
        /// </summary>
        public string cashierCode { get; set; }

        /// <summary>
        /// 收款员名称
        /// </summary>
        public string cashierName { get; set; }


        public string timesQtyName
        {
            get
            {
                // This is a case-insensitive compare with "1". Only that value shows the unlimited
                // label. Null, empty, "0" or any other value falls back to the raw timesQty.
                if (!string.IsNullOrEmpty(nolimittimes) && string.Compare(nolimittimes, "1", true) == 0)
                {
                    return "无限次数";
                }
                else
                {
                    // timesQty is a string here, so its text is returned unchanged, and null
                    // becomes an empty string.
                    return timesQty ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// 可用次数
        /// </summary>
        public string editTimesQty { get; set; }

        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// 卡状态（-1开卡确认中  0-正常  1-冻结/  2-过期  3-用完  4-退卡）
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 分摊折扣（行专用）
        /// </summary>
        public string pointvalue { get; set; }

        /// <summary>
        /// 积分规则ID（备用）
        /// </summary>
        public string exruleId { get; set; }
        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChannel { get; set; }
        /// <summary>
        /// 支付实收金额
        /// </summary>
        public string payActAmt { get; set; }
        /// <summary>
        /// 购买数量
        /// </summary>
        public string purchNmber { get; set; } = "1";
        /// <summary>
        /// 优惠金额
        /// </summary>
        public string discountAmt { get; set; } = "0";
        /// <summary>
        /// 小票续费单更新类型2标识
        /// </summary>
        public int? isBuyUpdate { get; set; }

    }





}
