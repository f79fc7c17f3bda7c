/*
 * Holds the header of one sales document in memory: store, POS and cashier, member and grade, up
 * to two salesmen, amount totals, upload and delete flags, return and void references, and
 * catering, delivery and takeaway details, with the lines in salesDetailMasterslist. Nearly every
 * member is plain storage. The computed ones read other members without changing state: SellingAmt
 * is Round(RetailAmt - TTLDiscAmt, 2), SalesYear and SalesMonth cut prefixes from SalesDate,
 * StatusType maps SaleStatus, and bCustAllowWholesPoint tests SalesType and TTLPointValue. Two
 * separate status strings exist: Status (default "1") and SaleStatus (default "S"), and only
 * SaleStatus feeds StatusType.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 收银销售实体类。
    /// </summary>
    [Serializable]
    public class SalesHMaster
    {
        // ReSharper disable once InconsistentNaming
        private decimal _SalesDeductRate;
        /// <summary>
        /// Backing fields that have no initializer start as null for strings and 0 for numbers. On
        /// a new instance, BirthDay, CashierId and the member fields read null and PayAmt reads 0
        /// until assigned.
        /// </summary>
        private string _birthday;
        private string _cashiercode;
        private string _cashierid;
        /// <summary>
        /// Initialized to "", so CashierName reads as an empty string rather than null on a new
        /// instance. The same holds for the member name, phone, pay info and remark fields below
        /// that carry "".
        /// </summary>
        private string _cashiername = "";
        private string _custcode;
        private string _custgradecode;
        private string _custgradeid;
        private string _custgradename;
        private string _custid;
        private string _custname = "";
        private string _custphone = "";
        private decimal _costAmt;
        /// <summary>
        /// Both flags start at 0, so a fresh header reads as not deleted and, per the IsUpload
        /// description, not yet uploaded.
        /// </summary>
        private int _isdelete;
        private int _isupload;
        private decimal _payamt;
        private string _payInfo = "";
        private string _posid;
        private string _remark = "";
        private decimal _retailamt;
        /// <summary>
        /// Backs StoreId; StoreId reads and writes this field directly.
        /// </summary>
        private string _sellerid;
        private string _storecode;
        private string _ttldiscbycode;
        private string _ttldiscbyid;
        private string _ttldiscbyname;
        /// <summary>
        /// userExtraInfo and userOrderNo both read null until a caller sets them.
        /// </summary>
        private string _userextrainfo;
        private string _userorderno;

        #region 平台属性

        private string _createdby;
        /// <summary>
        /// CreatedTime starts as "" while CreatedBy starts as null, so callers that test these two
        /// need different empty checks.
        /// </summary>
        private string _createdtime = "";

        #endregion

        #region 前台销售业务操作属性

        #region 应用业务属性

        private string _invoiceUrlData;
        /// <summary>
        /// AutoSalesRemind starts at 0, which is not the value 1 that its description uses to
        /// suppress the idle notice.
        /// </summary>
        private int _autoSalesRemind;
        private string _salestime;

        #endregion

        /// <summary>
        /// Starts as "", so SalesYear and SalesMonth both return an empty string on a new instance.
        /// </summary>
        private string _salesdate = "";
        private string _salesmancode1;
        private string _salesmanid1;
        private string _salesmanid2;
        private string _salesmanname1 = "";
        private string _salesmanname2;
        private string _salesno = "";
        private string _salestype;
        /// <summary>
        /// POSType reads "M", the cash-register code in its description, until a caller assigns
        /// another value.
        /// </summary>
        private string _pOSType = "M";
        /// <summary>
        /// Status reads "1", described as a normal document, until assigned.
        /// </summary>
        private string _status = "1";
        private string _storename;
        private string _storesyscode;

        #endregion

        #region 处方药属性

        /// <summary>
        /// CustAddr reads "" rather than null until set.
        /// </summary>
        private string _custaddr = "";

        #endregion


        #region 标准属性成员
        /// <summary>
        /// 销售单状态[1-正常；0-已反审核；2-挂单；]
        /// </summary>
        public string Status
        {
            // Independent of SaleStatus and StatusType: assigning Status changes neither of the
            // other two.
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 销售毛利额
        /// </summary>
        public decimal? profitAmt { get; set; }

        /// <summary>
        /// 导购员
        /// </summary>
        public string salesManCodes { get; set; }

        /// <summary>
        /// 导购员
        /// </summary>
        public string salesManNames { get; set; }

        /// <summary>
        /// 唯一编号
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 销售门店id
        /// </summary>
        public string StoreId
        {
            // Stored in _sellerid; there is no separate store-id field.
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        /// <summary>
        /// 销售门店代码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string SalesNo
        {
            // Reads "" on a new instance because of its backing field's initializer.
            get { return _salesno; }
            set { _salesno = value; }
        }

        /// <summary>
        /// 单据类型：R，销售小票；W，批发销售       
        /// </summary>
        public string SalesType
        {
            // bCustAllowWholesPoint compares this value with "W" exactly, so "w" or " W" is not
            // treated as wholesale there.
            get { return _salestype; }
            set { _salestype = value; }
        }

        /// <summary>
        /// 销售日期
        /// </summary>
        public string SalesDate
        {
            // SalesYear and SalesMonth take the first 4 and 7 characters of this string; it is
            // never parsed as a date.
            get { return _salesdate; }
            set { _salesdate = value; }
        }

        /// <summary>
        /// 售价总金额，不扣除折扣
        /// </summary>
        public decimal SalesAmt { get; set; } = 0.00M;

        /// <summary>
        /// 销售时间
        /// </summary>
        public string SalesTime
        {
            get { return _salestime; }
            set { _salestime = value; }
        }

        /// <summary>
        /// 零售金额总计，扣除行级VIP折扣，扣除行级折扣，四舍五入
        /// </summary>
        public decimal RetailAmt
        {
            // SellingAmt is Round(RetailAmt - TTLDiscAmt, 2) with decimal.Round's default to-even
            // midpoint rule. For example, 100.00 - 5.555 = 94.445, which becomes 94.44.
            get { return _retailamt; }
            set { _retailamt = value; }
        }

        /// <summary>
        /// VIP折扣额
        /// </summary>
        public decimal VIPDiscAmt { get; set; } = 0.00M;

        /// <summary>
        /// 行级折扣额
        /// </summary>
        public decimal DiscountAmt { get; set; } = 0.00M;

        /// <summary>
        /// 整单折扣金额
        /// </summary>
        public decimal TTLDiscAmt { get; set; } = 0.00M;

        /// <summary>
        /// 折扣人员
        /// </summary>
        public string TTLDiscById
        {
            // The discount operator's id, code and name are stored separately, and setting one
            // does not fill the others.
            get { return _ttldiscbyid; }
            set { _ttldiscbyid = value; }
        }

        /// <summary>
        /// 折扣人员工号
        /// </summary>
        public string TTLDiscByCode
        {
            get { return _ttldiscbycode; }
            set { _ttldiscbycode = value; }
        }

        /// <summary>
        /// 折扣人员姓名
        /// </summary>
        public string TTLDiscByName
        {
            get { return _ttldiscbyname; }
            set { _ttldiscbyname = value; }
        }

        /// <summary>
        /// 支付金额统计
        /// </summary>
        public decimal PayAmt
        {
            // Stored total only; nothing in this class checks it against SellingAmt or ChangeAmt.
            get { return _payamt; }
            set { _payamt = value; }
        }

        /// <summary>
        /// 找零
        /// </summary>
        public decimal? ChangeAmt { get; set; } = 0.00M;

        /// <summary>
        /// 会员id
        /// </summary>
        public string CustId
        {
            // Member id, code, name, phone and grade are each assigned on their own, and none is
            // looked up from another.
            get { return _custid; }
            set { _custid = value; }
        }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string CustCode
        {
            get { return _custcode; }
            set { _custcode = value; }
        }

        /// <summary>
        /// 会员姓名
        /// </summary>
        public string CustName
        {
            get { return _custname; }
            set { _custname = value; }
        }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string CustPhone
        {
            get { return _custphone; }
            set { _custphone = value; }
        }

        /// <summary>
        /// 会员生日
        /// </summary>
        public string BirthDay
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// 会员等级
        /// </summary>
        public string CustGradeId
        {
            get { return _custgradeid; }
            set { _custgradeid = value; }
        }

        /// <summary>
        /// 会员等级编码
        /// </summary>
        public string CustGradeCode
        {
            get { return _custgradecode; }
            set { _custgradecode = value; }
        }

        /// <summary>
        /// 会员等级名
        /// </summary>
        public string CustGradeName
        {
            get { return _custgradename; }
            set { _custgradename = value; }
        }

        /// <summary>
        /// 使用积分
        /// </summary>
        public decimal TTLPointValue { get; set; }

        /// <summary>
        /// 使用POSId
        /// </summary>
        public string POSId
        {
            get { return _posid; }
            set { _posid = value; }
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
        /// 支付信息
        /// </summary>
        public string PayInfo
        {
            get { return _payInfo; }
            set { _payInfo = value; }
        }


        /// <summary>
        /// 收银员
        /// </summary>
        public string CashierId
        {
            get { return _cashierid; }
            set { _cashierid = value; }
        }

        /// <summary>
        /// 收银员工号
        /// </summary>
        public string CashierCode
        {
            get { return _cashiercode; }
            set { _cashiercode = value; }
        }

        /// <summary>
        /// 收银员姓名
        /// </summary>
        public string CashierName
        {
            get { return _cashiername; }
            set { _cashiername = value; }
        }

        /// <summary>
        /// 导购员1
        /// </summary>
        public string SalesmanId1
        {
            // Salesman 1 and salesman 2 each have their own id, code and name members.
            // salesManCodes and salesManNames are further independent strings.
            get { return _salesmanid1; }
            set { _salesmanid1 = value; }
        }

        /// <summary>
        /// 导购工号1
        /// </summary>
        public string SalesmanCode1
        {
            get { return _salesmancode1; }
            set { _salesmancode1 = value; }
        }

        /// <summary>
        /// 导购员姓名1
        /// </summary>
        public string SalesmanName1
        {
            get { return _salesmanname1; }
            set { _salesmanname1 = value; }
        }

        /// <summary>
        /// 导购员2
        /// </summary>
        public string SalesmanId2
        {
            // SalesmanId2 and SalesmanName2 go through backing fields while SalesmanCode2 is an
            // auto-property, but all three behave as plain storage.
            get { return _salesmanid2; }
            set { _salesmanid2 = value; }
        }

        /// <summary>
        /// 导购工号2
        /// </summary>
        public string SalesmanCode2 { get; set; }

        /// <summary>
        /// 导购员姓名2
        /// </summary>
        public string SalesmanName2
        {
            get { return _salesmanname2; }
            set { _salesmanname2 = value; }
        }

        /// <summary>
        /// 数据是否已经上传，如果抛BS异常，则为0；
        /// </summary>
        public int IsUpload
        {
            // 0 until assigned, from the uninitialized backing field.
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            // Reads "" rather than null until a caller assigns it.
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            // Reads null until assigned, unlike CreatedTime.
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal SellingAmt => decimal.Round(RetailAmt - TTLDiscAmt, 2);

        /// <summary>
        /// 退货单id
        /// </summary>
        public string ReturnSalesId { get; set; }

        /// <summary>
        /// 退货单salesno
        /// </summary>
        public string ReturnSalesNo { get; set; }

        /// <summary>
        /// 作废单Id
        /// </summary>
        public string VoidSalesId { get; set; }

        /// <summary>
        /// 作废单号
        /// </summary>
        public string VoidSalesNo { get; set; }

        /// <summary>
        /// 作废人员工号
        /// </summary>
        public string VoidSalesBy { get; set; }

        /// <summary>
        /// 作废时间
        /// </summary>
        public string VoidSalesTime { get; set; }

        /// <summary>
        /// 销售前积分
        /// </summary>
        public decimal BeforeTTLPoint { get; set; }

        /// <summary>
        /// 外联设备编号
        /// </summary>
        public string SerialNum { get; set; }

        /// <summary>
        /// 数量合计
        /// </summary>
        public decimal SalesQty { get; set; }

        /// <summary>
        /// POS类型：M，收银机；W，批发销售（可以不用）；E，电脑POS；T，台式POS；
        /// </summary>
        public string POSType
        {
            // Returns "M" until a caller sets another code.
            get { return _pOSType; }
            set { _pOSType = value; }
        }

        /// <summary>
        /// 是否长时间不动通知  1：表示不通知
        /// </summary>
        public int AutoSalesRemind
        {
            // Only the value 1 is described as turning off the long-idle notice; the default 0
            // does not.
            get { return _autoSalesRemind; }
            set { _autoSalesRemind = value; }
        }

        /// <summary>
        /// 单据明细数据集
        /// </summary>
        public List<SalesDetailMaster> salesDetailMasterslist { get; set; }

        /// <summary>
        /// 满免活动金额
        /// </summary>
        public decimal FullMarkdownAmt { get; set; }

        /// <summary>
        /// 满免活动名称
        /// </summary>
        public string FullMarkDownName { get; set; }

        /// <summary>
        /// 满免活动编号
        /// </summary>
        public string FullMarkDownNo { get; set; }

        /// <summary>
        /// XX前端用
        /// </summary>
        public string SalesTypeName { get; set; }

        /// <summary>
        /// 脱机 非脱机  （1：非脱机；0：脱机）
        /// </summary>
        public string IsSyn { get; set; }

        /// <summary>
        /// 销售年
        /// </summary>
        public string SalesYear
        {
            // First 4 characters of SalesDate, or "" when SalesDate is null, empty or shorter than
            // 4. The characters are not checked for being digits.
            get
            {
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 4)
                    return SalesDate.Substring(0, 4);
                return string.Empty;
            }
        }

        /// <summary>
        /// 销售月
        /// </summary>
        public string SalesMonth
        {
            // First 7 characters of SalesDate. For a year-month-day value with one-character
            // separators this covers year and month. A value of 4 to 6 characters gives a year
            // here but an empty month.
            get
            {
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 7)
                    return SalesDate.Substring(0, 7);
                return string.Empty;
            }
        }

        /// <summary>
        /// [销售状态]销售状态：P，已预约未完成，S，已预约已取货，W，挂单
        /// </summary>
        public string SaleStatus { get; set; } = "S";

        /// <summary>
        /// 总成本金额
        /// </summary>
        public decimal CostAmt
        {
            // Stored total; it is not summed from salesDetailMasterslist here.
            get { return _costAmt; }
            set { _costAmt = value; }
        }

        /// <summary>
        /// 小票打印时的尾差
        /// </summary>
        public decimal RoundAmt { get; set; } = 0;

        /// <summary>
        /// 扣除会员抵用券金额
        /// </summary>
        public decimal? fwDiscountAmt { get; set; } = 0.00M;


        /// <summary>
        /// 参与单笔折扣的总折扣金额
        /// </summary>
        public decimal SingleTTLDiscAmt { get; set; }

        /// <summary>
        /// 销售单拆分整单折扣金额
        /// </summary>
        public decimal FullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 会员余额
        /// </summary>
        public decimal CustBalance { get; set; }

        /// <summary>
        /// 门店名
        /// </summary>
        public string StoreName
        {
            get { return _storename; }
            set { _storename = value; }
        }

        /// <summary>
        /// 交接班
        /// </summary>
        public string HandoverId { get; set; }

        /// <summary>
        /// 顾客地址
        /// </summary>
        public string CustAddr
        {
            get { return _custaddr; }
            set { _custaddr = value; }
        }

        /// <summary>
        /// 定义预约单状态
        /// </summary>
        public SalesStatusType StatusType
        {
            get
            {
                // The result starts as Sales, and only a "W" in either case changes it, to
                // Suspend. Null, empty, "S" and any other code such as "P" all give Sales.
                var status = SalesStatusType.Sales;
                if (string.IsNullOrEmpty(SaleStatus) || string.Compare(SaleStatus, "S", true) == 0)
                    status = SalesStatusType.Sales;
                // Checked after the "S" test and decides the result by itself. Because ignoreCase
                // is true, "w" also counts as Suspend.
                if (string.Compare(SaleStatus, "W", true) == 0)
                    status = SalesStatusType.Suspend;
                return status;
            }
        }

        public string Define1 { get; set; }

        public string Define2 { get; set; }

        /// <summary>
        /// 数据状态标识
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// 单据整单折扣
        /// </summary>
        public decimal FullOrderDiscount { get; set; }

        /// <summary>
        /// 整单是否已完全退货
        /// </summary>
        public string cancelStatus { get; set; }

        /// <summary>
        /// 销售单所有商品总剩余可退数量
        /// </summary>
        public decimal allReturnQty { get; set; }
        #endregion

        /// <summary>
        /// 门店门店内码
        /// </summary>
        public string storeSysCode
        {
            // Separate from StoreId and StoreCode; no member here fills one from another.
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        /// 销售积分抵现比例
        /// </summary>
        public decimal SalesDeductRate
        {
            // Stored rate only; no member of this class applies it.
            get { return _SalesDeductRate; }
            set { _SalesDeductRate = value; }
        }

        /// <summary>
        /// 判断是会员是否允许获取积分
        /// </summary>
        public bool bCustAllowWholesPoint
        {
            get
            {
                // True only when SalesType is exactly "W" (case-sensitive Equals) and
                // TTLPointValue is above 0. "W" with 10 points gives true; "R" with 10, or "W"
                // with 0, gives false. A null or empty SalesType gives false before Equals is
                // reached.
                return !(string.IsNullOrEmpty(SalesType) || !SalesType.Equals("W") ||
                         !(TTLPointValue > 0));
            }
        }

        #region 餐饮新增字段
        /// <summary>
        /// 就餐单号
        /// </summary>
        public string mealNo { get; set; }


        /// <summary>
        /// 当前就餐单台位的销售单号（餐饮CRM使用） 
        /// </summary>
        public string tableSalesNo { get; set; }

        /// <summary>
        /// 台位销售单流水号（餐饮CRM使用）
        /// </summary>
        public string tableSerialNum { get; set; }

        /// <summary>
        /// 台位ID 
        /// </summary>
        public string tableId { get; set; }

        /// <summary>
        /// 台位代码
        /// </summary>
        public string tableCode { get; set; }

        /// <summary>
        /// 台位编号
        /// </summary>
        public string tableNo { get; set; }

        /// <summary>
        /// 台位名称
        /// </summary>
        public string tableName { get; set; }

        /// <summary>
        /// 就餐人数
        /// </summary>
        public decimal? personNum { get; set; }

        /// <summary>
        /// 该单据所使用优惠券的信息(福利编号|数量,福利编号|数量)分割
        /// </summary>
        public string RechargeInfo { get; set; }

        /// <summary>
        ///  购买超级会员卡员工Id
        /// </summary>
        public string superCustId { get; set; }

        /// <summary>
        /// 购买超级会员卡卡号
        /// </summary>
        public string superCustCardNo { get; set; }

        /// <summary>
        /// 重新计算销售价（改价） true标识是已改价
        /// </summary>
        public bool IsPriceCustom { get; set; }

        /// <summary>
        /// E商城是否电子支付成功
        /// </summary>
        public string IsEtStoreElecSuccess { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        public string logisticsTypeName { get; set; }

        /// <summary>
        /// 单据标签数量拼接串
        /// </summary>
        public string cLabelQtyStr { get; set; }

        /// <summary>
        /// 取餐号
        /// </summary>
        public string pickUpNumber { get; set; }

        /// <summary>
        /// 用户自定义订单号
        /// </summary>
        public string userOrderNo
        {
            // userOrderNo, userExtraInfo and InvoiceUrlData are plain storage behind backing
            // fields and read null until set.
            get { return _userorderno; }
            set { _userorderno = value; }
        }

        /// <summary>
        /// 用户自定义扩展数据
        /// </summary>
        public string userExtraInfo
        {
            get { return _userextrainfo; }
            set { _userextrainfo = value; }
        }

        /// <summary>
        /// 收银发票Url
        /// </summary>
        public string InvoiceUrlData
        {
            get { return _invoiceUrlData; }
            set { _invoiceUrlData = value; }
        }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string recipientName { get; set; }

        /// <summary>
        /// 收件人手机
        /// </summary>
        public string recipientPhone { get; set; }

        /// <summary>
        /// 收件人地址
        /// </summary>
        public string recipientAddress { get; set; }

        /// <summary>
        /// 自提地址
        /// </summary>
        public string selfAddr { get; set; }
        #endregion


        #region 外卖字段
        /// <summary>
        /// 外卖单类型名称
        /// </summary>
        public string wmTypeName { get; set; }

        /// <summary>
        /// 送达时间
        /// </summary>
        public string deliverTime { get; set; }

        /// <summary>
        /// 外面订单号 外卖订单表头主键
        /// </summary>
        public string wmOrderNo { get; set; }

        /// <summary>
        /// 标识日流水号 外卖每日订单流水
        /// </summary>
        public string daySeq { get; set; }

        /// <summary>
        /// 外卖单类型
        /// </summary>
        public string waimaiType { get; set; }

        /// <summary>
        /// 来源类型
        /// </summary>
        public string fromType { get; set; }

        /// <summary>
        /// 来源类型名称
        /// </summary>
        public string fromTypeName { get; set; }
        #endregion

        /// <summary>
        /// 打印标识
        /// </summary>
        public string printStatus { get; set; }

        /// <summary>
        /// 打印标识名称
        /// </summary>
        public string printName { get; set; }

        /// <summary>
        /// 打印序号
        /// </summary>
        public int hSeq { get; set; }

        /// <summary>
        /// 非经销存成本金额
        /// </summary>
        public decimal unTaxCostAmt { get; set; }

        /// <summary>
        /// 销售单非免税销售额
        /// </summary>
        public decimal unTaxSalesAmt { get; set; } = 0;

     

        /// <summary>
        /// 重打标识
        /// </summary>
        public string returnIsRePrint { get; set; }
    }
}
