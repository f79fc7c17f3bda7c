/*
 * Holds one payment line of a sale: the pay method, the amount, the sale and POS it belongs to,
 * the cashier, the upload state and a change flag. Most members are storage, and the computed ones
 * read other members without side effects. ChangeFlagName comes from ChangeFlag, PayYear and
 * PayMonth are prefixes of PayDate, IsOnlinePay comes from OnlinePay, and IsAllowPoint and
 * AllowPointName come from AllowPoint. OnlinePay starts as "0" and AllowBonus as true.
 * salesBankPays starts as an empty list, and because of JsonIgnore, Newtonsoft.Json leaves it out
 * of any JSON it writes or reads.
 */
using System;
using System.Data.SQLite;


using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 销售支付收款表实体类
    /// </summary>
    [Serializable]
    public class SalesPayMaster
    {
        #region 标准属性成员

        /// <summary>
        /// No initializers here: strings start null, numeric fields start 0, and LineNo starts
        /// null.
        /// </summary>
        private string _id;
        /// <summary>
        /// Backs StoreId; there is no separate store-id field.
        /// </summary>
        private string _sellerid;
        private string _storecode;
        private string _salesid;
        private string _salesno;
        /// <summary>
        /// Nullable, so a payment line can have no order number, and readers of LineNo must allow
        /// for null.
        /// </summary>
        private int? _lineno;
        private string _payid;
        private string _paycode;
        private string _payname;
        private decimal _payamt;
        private string _posid;
        private string _paydate;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _storename;
        private string _cashierid;
        private string _cashiercode;
        private string _cashiername;
        /// <summary>
        /// Backs storeSysCode, which is separate from StoreId and StoreCode.
        /// </summary>
        private string _storesyscode;

        /// <summary>
        /// 唯一编号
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
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        /// <summary>
        /// 门店内码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        /// <summary>
        /// 销售单id
        /// </summary>
        public string SalesId
        {
            get { return _salesid; }
            set { _salesid = value; }
        }

        /// <summary>
        /// 销售单号
        /// </summary>
        public string SalesNo
        {
            get { return _salesno; }
            set { _salesno = value; }
        }

        /// <summary>
        /// 行序
        /// </summary>
        public int? LineNo
        {
            get { return _lineno; }
            set { _lineno = value; }
        }


        /// <summary>
        /// 找零标识 1，是；0，否。
        /// </summary>
        public int ChangeFlag { get; set; }

        /// <summary>
        /// 支付方式id
        /// </summary>
        public string PayId
        {
            // Pay method id, code and name are set one by one, and none is looked up from another.
            get { return _payid; }
            set { _payid = value; }
        }

        /// <summary>
        /// 支付方式代码
        /// </summary>
        public string PayCode
        {
            get { return _paycode; }
            set { _paycode = value; }
        }

        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayName
        {
            get { return _payname; }
            set { _payname = value; }
        }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal PayAmt
        {
            // The stored amount. payActAmt is a separate nullable value that stays null unless
            // assigned.
            get { return _payamt; }
            set { _payamt = value; }
        }
        /// <summary>
        /// 是否找零  0-否  1-是
        /// </summary>
        public string ChangeFlagName
        {
            // Only ChangeFlag 1 gives "是". The default 0, and any other integer such as 2, give
            // "否".
            get { return (ChangeFlag == 1 ? "是" : "否"); }
        }

        /// <summary>
        /// 销售pos
        /// </summary>
        public string POSId
        {
            get { return _posid; }
            set { _posid = value; }
        }

        /// <summary>
        /// 支付日期
        /// </summary>
        public string PayDate
        {
            // PayYear and PayMonth take prefixes of this string without parsing it.
            get { return _paydate; }
            set { _paydate = value; }
        }

        /// <summary>
        /// 数据是否已经上传，如果抛BS异常，则为0；收银端暂不使用，用于标识支付方式是否已上传
        /// </summary>
        public int IsUpload
        {
            // 0 until assigned, from the uninitialized backing field.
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
        /// 是否允许修改
        /// true 允许
        /// false 不允许
        /// </summary>
        public bool IsAllowChange { get; set; }
        /// <summary>
        /// 支付交易id（交易或支付号）
        /// </summary>
        public string PayTransId { get;set; }
        /// <summary>
        /// 脱机 非脱机  （1：非脱机；0：脱机）
        /// </summary>
        public string IsSyn { get; set; }

        /// <summary>
        /// 支付年份
        /// </summary>
        public string PayYear
        {
            get
            {
                // First 4 characters of PayDate, or "" when PayDate is null, empty or shorter than
                // 4.
                if (!string.IsNullOrEmpty(PayDate) && PayDate.Length >= 4)
                    return PayDate.Substring(0, 4);
                return string.Empty;
            }
        }

        /// <summary>
        /// 支付月份
        /// </summary>
        public string PayMonth
        {
            get
            {
                // First 7 characters, or "" when PayDate is shorter than 7. A value of 4 to 6
                // characters therefore gives a year but no month.
                if (!string.IsNullOrEmpty(PayDate) && PayDate.Length >= 7)
                    return PayDate.Substring(0, 7);
                return string.Empty;
            }
        }
        /// <summary>
        /// 单据类型： R，销售小票；W，批发销售
        /// </summary>
        public string SalesType { get; set; }

        /// <summary>
        /// 门店名
        /// </summary>
        public string StoreName
        {
            get { return _storename; }
            set { _storename = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 线上支付流水号LklRemark
        /// </summary>
        public string LklRemark { get; set; }

        /// <summary>
        /// 交接班
        /// </summary>
        public string HandoverId { get; set; }

        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Define1 { get; set; }

        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Define2 { get; set; }

        /// <summary>
        /// 中文SalesType
        /// </summary>
        public string SalesTypeName { get; set; }

        #endregion

        /// <summary>
        /// 收银员ID
        /// </summary>
        public string CashierId
        {
            // Cashier id, code and name are stored separately and not resolved from each other.
            get { return _cashierid; }
            set { _cashierid = value; }
        }

        /// <summary>
        /// 收银员代码
        /// </summary>
        public string CashierCode
        {
            get { return _cashiercode; }
            set { _cashiercode = value; }
        }

        /// <summary>
        /// 收银员名称
        /// </summary>
        public string CashierName
        {
            get { return _cashiername; }
            set { _cashiername = value; }
        }

        /// <summary>
        /// 门店内码
        /// </summary>
        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        /// 自定义属性 电子支付标识
        /// </summary>
        public string OnlinePay { get; set; } = "0";

        /// <summary>
        /// 判断是否是电子支付
        /// </summary>
        public bool IsOnlinePay
        {
            get
            {
                // Electronic when OnlinePay is non-empty and not exactly "0". The default "0"
                // gives false and "1" gives true. Null or "" give false, and " 0" with a space
                // gives true, because Equals compares exactly.
                return !string.IsNullOrEmpty(OnlinePay) && !OnlinePay.Equals("0");
            }
        }

        /// <summary>
        /// 0否1是
        /// </summary>
        public int AllowPoint { get; set; }
        /// <summary>
        /// 判断是否支持积分抵扣
        /// </summary>
        public bool IsAllowPoint
        {
            get
            {
                // Only 1 counts; 0, 2 or a negative value give false.
                return AllowPoint == 1;
            }
        }
        /// <summary>
        /// 显示"支付方式允许积分"
        /// </summary>
        public string AllowPointName
        {
            get
            {
                // Same test as IsAllowPoint, so this label and that flag always agree.
                return AllowPoint == 1 ?  "支付方式允许积分": "支付方式不允许积分";
            }
        }

        /// <summary>
        /// 是否是赠送积分
        /// </summary>
        public bool AllowBonus { get; set; } = true;
        /// <summary>
        /// 会员卡号(储值卡支付使用)
        /// </summary>
        public string mobileNo { get; set; }
        /// <summary>
        /// 储值卡余额(储值卡支付使用)
        /// </summary>
        public decimal? ttlscRemainAmt { get; set; }
        
        /// <summary>
        /// 实际支付金额(控制找零标识：根据销售上去的为默认是否为找零标识)
        /// </summary>
        public decimal? payActAmt { get; set; }

        /// <summary>
        /// 银行卡支付明细
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<SalesBankPay> salesBankPays { get; set; } = new System.Collections.Generic.List<SalesBankPay>();
    }
}
