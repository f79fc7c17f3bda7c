/*
 * Holds one return-type sales header as a serializable set of values. Most properties only read
 * and write a private field; a few compute their value on every read. SellingAmt, SalesYear,
 * SalesMonth, StatusType and oldSalesNo have no setters. They derive from RetailAmt and
 * DiscountAmt, from SalesDate, from SaleStatus, and from SalesType with ReturnSalesNo or
 * VoidSalesNo, so changing those sources is the only way to change them. Line items hang off
 * salesDetailMasterslist, which stays null until a caller assigns a list. Field and property
 * initializers give a new instance POSType "M", Status "1" and SaleStatus "S".
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 销售退货单主表
    /// </summary>
    [Serializable]
    public class SalesHReturnMaster
    {
        /// <summary>
        /// Starts as "M", so POSType reports the standard mode until a caller overrides it; the
        /// setter stores any string as given, without checking it against the two documented codes.
        /// </summary>
        private string _pOSType = "M";
        private string _id;
        private string _sellerid;
        private string _storecode;
        private string _salesno;
        private string _salestype;
        private string _salesdate;
        private string _salestime;
        /// <summary>
        /// _retailamt and _discountAmt are read again by SellingAmt on every access, so setting
        /// either one changes that derived amount at once.
        /// </summary>
        private decimal _retailamt;
        private decimal _salesamt;
        private decimal _discountAmt;
        private string _ttldiscbyid;
        private string _ttldiscbycode;
        private string _ttldiscbyname;
        private decimal _payamt;
        private decimal _changeamt;
        private string _custid;
        private string _custcode;
        private string _custname;
        private string _custphone;
        private string _birthday;
        private string _custgradeid;
        private string _custgradecode;
        private string _custgradename;
        /// <summary>
        /// Starts as "1", so Status is never null on a fresh object; this string is separate from
        /// SaleStatus, and only SaleStatus drives StatusType.
        /// </summary>
        private string _status = "1";
        private string _posid;
        private string _remark;
        private string _payInfo;
        private string _cashierid;
        private string _cashiercode;
        private string _cashiername;
        private string _salesmanid1;
        private string _salesmancode1;
        private string _salesmanname1;
        private string _salesmanid2;
        private string _salesmancode2;
        private string _salesmanname2;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        /// <summary>
        /// Nullable, so AutoSalesRemind can be left unset, which differs from an explicit 0.
        /// </summary>
        private int? _autoSalesRemind;
        /// <summary>
        /// Backs CostAmt; nothing in this class derives it from the detail lines.
        /// </summary>
        private decimal _costAmt;
        private string _storename;
        /// <summary>
        /// UUID
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string StoreId
        {
            // StoreId reads and writes _sellerid, so that field and this property hold the same
            // value.
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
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
        /// 销售类型
        /// </summary>
        public string SalesType
        {
            get { return _salestype; }
            set { _salestype = value; }
        }
        /// <summary>
        /// 销售日期
        /// </summary>		
        public string SalesDate
        {
            get { return _salesdate; }
            set { _salesdate = value; }
        }
        /// <summary>
        /// 销售时间
        /// </summary>		
        public string SalesTime
        {
            get { return _salestime; }
            set { _salestime = value; }
        }       
        /// <summary>
        /// 零售总金额
        /// </summary>		
        public decimal RetailAmt
        {
            get { return _retailamt; }
            set { _retailamt = value; }
        }
        /// <summary>
        /// 销售实际总金额
        /// </summary>		
        public decimal SalesAmt
        {
            // SalesAmt is stored on its own; nothing here keeps it in step with RetailAmt,
            // DiscountAmt or SellingAmt.
            get { return _salesamt; }
            set { _salesamt = value; }
        }
        /// <summary>
        /// 会员卡折扣金额
        /// </summary>		
        public decimal? VIPDiscAmt { get; set; }

        /// <summary>
        /// 优惠卷折扣优惠金额
        /// </summary>		
        public decimal DiscountAmt
        {
            // DiscountAmt is the only discount that SellingAmt subtracts; VIPDiscAmt, TTLDiscAmt,
            // FullMarkdownAmt, SingleTTLDiscAmt and FullOrderTTLDiscAmt are left out of that
            // figure.
            get { return _discountAmt; }
            set { _discountAmt = value; }
        }

        /// <summary>
        /// 折扣优惠金额
        /// </summary>		
        public decimal? TTLDiscAmt { get; set; }
        /// <summary>
        /// 总折扣优惠操作员Id
        /// </summary>		
        public string TTLDiscById
        {
            get { return _ttldiscbyid; }
            set { _ttldiscbyid = value; }
        }
        /// <summary>
        /// 总折扣优惠操作员编码
        /// </summary>		
        public string TTLDiscByCode
        {
            get { return _ttldiscbycode; }
            set { _ttldiscbycode = value; }
        }
        /// <summary>
        /// 总折扣优惠操作员姓名
        /// </summary>		
        public string TTLDiscByName
        {
            get { return _ttldiscbyname; }
            set { _ttldiscbyname = value; }
        }        
        /// <summary>
        /// 付款额
        /// </summary>		
        public decimal PayAmt
        {
            // PayAmt and ChangeAmt are plain stored amounts; the class does not relate them to
            // each other or to SalesAmt.
            get { return _payamt; }
            set { _payamt = value; }
        }
        /// <summary>
        /// 找零额
        /// </summary>		
        public decimal ChangeAmt
        {
            get { return _changeamt; }
            set { _changeamt = value; }
        }
        /// <summary>
        /// 会员Id
        /// </summary>		
        public string CustId
        {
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
        /// 会员名称
        /// </summary>		
        public string CustName
        {
            get { return _custname; }
            set { _custname = value; }
        }
        /// <summary>
        /// 会员手机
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
        /// 会员等级Id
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
        /// 会员等级名称
        /// </summary>		
        public string CustGradeName
        {
            get { return _custgradename; }
            set { _custgradename = value; }
        }      
        /// <summary>
        /// POS机号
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
        /// 支付账户Id集,就是存储本地的导航Id,逗号隔开
        /// </summary>		
        public string PayInfo
        {
            // Kept as one string; this class neither splits nor checks the ids it contains.
            get { return _payInfo; }
            set { _payInfo = value; }
        }
        /// <summary>
        /// 员工Id
        /// </summary>		
        public string CashierId
        {
            get { return _cashierid; }
            set { _cashierid = value; }
        }
        /// <summary>
        /// 员工编码
        /// </summary>		
        public string CashierCode
        {
            get { return _cashiercode; }
            set { _cashiercode = value; }
        }
        /// <summary>
        /// 员工名称
        /// </summary>		
        public string CashierName
        {
            get { return _cashiername; }
            set { _cashiername = value; }
        }
        /// <summary>
        /// 主营业绩归属Id
        /// </summary>		
        public string SalesmanId1
        {
            get { return _salesmanid1; }
            set { _salesmanid1 = value; }
        }
        /// <summary>
        /// 主营业绩归属编码
        /// </summary>		
        public string SalesmanCode1
        {
            get { return _salesmancode1; }
            set { _salesmancode1 = value; }
        }
        /// <summary>
        /// 主营业绩归属姓名
        /// </summary>		
        public string SalesmanName1
        {
            get { return _salesmanname1; }
            set { _salesmanname1 = value; }
        }
        /// <summary>
        /// 连带业绩归属Id
        /// </summary>		
        public string SalesmanId2
        {
            get { return _salesmanid2; }
            set { _salesmanid2 = value; }
        }
        /// <summary>
        /// 连带业绩归属编码
        /// </summary>		
        public string SalesmanCode2
        {
            get { return _salesmancode2; }
            set { _salesmancode2 = value; }
        }
        /// <summary>
        /// 连带业绩归属姓名
        /// </summary>		
        public string SalesmanName2
        {
            get { return _salesmanname2; }
            set { _salesmanname2 = value; }
        }
        /// <summary>
        /// 是否已上传
        /// </summary>		
        public int IsUpload
        {
            // Any int is accepted here and in IsDelete; the setters do not limit them to 0 or 1.
            get { return _isupload; }
            set { _isupload = value; }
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
        /// 创建时间
        /// </summary>		
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        /// <summary>
        /// 创建者
        /// </summary>		
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 实销额
        /// </summary>
        public decimal SellingAmt
        {            
            // Subtracts DiscountAmt from RetailAmt and rounds to 2 places with decimal.Round's
            // default to-even rule. For example, 128.456 − 20.10 = 108.356 gives 108.36, while
            // 10.125 − 0 gives 10.12 because a midpoint goes to the even digit. A discount larger
            // than the retail amount yields a negative result, which is not clamped.
            get { return decimal.Round((this.RetailAmt - this.DiscountAmt), 2); }
        }
        /// <summary>
        /// 退货通知单Id
        /// </summary>
        public string ReturnSalesId { get; set; }
        /// <summary>
        /// 退货通知单编号
        /// </summary>
        public string ReturnSalesNo { get; set; }
        /// <summary>
        /// 当前退的源销售单Id
        /// </summary>
        public string VoidSalesId { get; set; }
        /// <summary>
        /// 当前退的源销售单号
        /// </summary>
        public string VoidSalesNo { get; set; }
        /// <summary>
        /// 当前退地源销售单操作员Id
        /// </summary>
        public string VoidSalesBy { get; set; }
        /// <summary>
        /// 当前退地源销售单时间
        /// </summary>
        public string VoidSalesTime { get; set; }
        /// <summary>
        /// 获得积分值
        /// </summary>
        public decimal? TTLPointValue { get; set; }
        /// <summary>
        /// 销售前积分额度值
        /// </summary>
        public decimal? BeforeTTLPoint { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNum { get; set; }
        /// <summary>
        /// 总单销售数量
        /// </summary>
        public decimal SalesQty { get; set; }
        /// <summary>
        /// 满减促销总优惠金额
        /// (新满减)
        /// </summary>
        public decimal FullMarkdownAmt { get; set; }
        /// <summary>
        /// 满减促销名称
        /// (新满减)
        /// </summary>
        public string FullMarkDownName { get; set; }
        /// <summary>
        /// 满减促销编号
        /// (新满减)
        /// </summary>
        public string FullMarkDownNo { get; set; }

        /// <summary>
        /// POS销售模式
        /// M:标准模式 Q:前台模式
        /// </summary>
        public string POSType
        {
            // Returns the "M" initializer until set, so a caller that never assigns POSType still
            // reads a non-null mode.
            get { return _pOSType; }
            set { _pOSType = value; }
        }
        /// <summary>
        /// 是否已经开启自动销是否提醒
        /// 0=已关闭 1=已开启
        /// </summary>
        public int? AutoSalesRemind {
            // Returns null until set, so callers must handle an unset reminder state as well as 0
            // and 1.
            get { return _autoSalesRemind; }
            set { _autoSalesRemind = value; }
        }
        /// <summary>
        /// 销售从表
        /// 包含集合
        /// </summary>
        public List<SalesDetailMaster> salesDetailMasterslist { get; set; }
        /// <summary>
        /// 单据类型名称
        /// </summary>
        public string SalesTypeName { get; set; }
        /// <summary>
        /// 是否同步
        /// </summary>
        public string IsSyn { get; set; }
        /// <summary>
        /// 销售年
        /// </summary>
        public string SalesYear
        {
            get
            {
                // Both checks guard Substring: a null or empty SalesDate, or one shorter than 4
                // characters, returns string.Empty instead of throwing.
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 4)
                {
                    // Takes the first 4 characters as they stand, without parsing, so a
                    // 10-character value yields its leading 4 whether or not they are digits.
                    return SalesDate.Substring(0, 4);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// 销售月
        /// </summary>
        public string SalesMonth
        {
            get
            {
                // Requires at least 7 characters, so a SalesDate of 5 or 6 characters gives a
                // non-empty SalesYear but an empty SalesMonth.
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 7)
                {
                    // Returns the first 7 characters unparsed, which for a value laid out as year,
                    // separator and two-digit month is exactly that prefix.
                    return SalesDate.Substring(0, 7);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// 订单状态
        /// 0.未开单 1.已开单 2.已交款 3.已出票 4.已完成
        /// </summary>
        public string Status
        {
            // Returns the "1" initializer until set; StatusType does not read this value.
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// 成本
        /// </summary>
        public decimal CostAmt
        {
            get { return _costAmt; }
            set { _costAmt = value; }
        }
        /// <summary>
        /// 取整后金额
        /// </summary>
        public decimal RoundAmt { get; set; }
        /// <summary>
        /// 储值余额
        /// </summary>
        public decimal CustBalance { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName
        {
            get { return _storename; }
            set { _storename = value; }
        }
        /// <summary>
        /// 收货员local_id
        /// </summary>
        public string HandoverId { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string CustAddr { get; set; }
        /// <summary>
        /// 销售单状态，数据库存储为字符型，借中台过度使用临时借用int型枚举（PAY-EAT柜台模式新单类型）
        /// </summary>
        public DrasaRia.Common.SalesStatusType StatusType
        {
            get 
            {
                // Starts at Confirmate, so any SaleStatus that the checks below do not match as
                // "W", including unknown codes, maps to Confirmate.
                DrasaRia.Common.SalesStatusType statusType = SalesStatusType.Confirmate;
                // Compares ignoring case, so "s" counts as well as "S"; a null or empty SaleStatus
                // also lands on Confirmate.
                if (string.IsNullOrEmpty(SaleStatus) || string.Compare(SaleStatus, "S", true) == 0)
                {
                    statusType = SalesStatusType.Confirmate;
                }
                // Also compares ignoring case, so "w" or "W" yields WaitPay; string.Compare treats
                // a null SaleStatus as unequal, so null never matches here.
                if (string.Compare(SaleStatus, "W", true) == 0)
                {
                    statusType = SalesStatusType.WaitPay;
                }
                
                return statusType; 
            }            
        }
        /// <summary>
        /// 自定义1
        /// </summary>
        public string Define1 { get; set; }
        /// <summary>
        /// 自定义2
        /// </summary>
        public string Define2 { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// 全单折扣比例
        /// </summary>
        public decimal FullOrderDiscount { get; set; }

        /// <summary>
        /// 销售明细折扣金额
        /// </summary>
        public decimal SingleTTLDiscAmt { get; set; }

        /// <summary>
        /// 全单折扣总金额
        /// </summary>
        public decimal FullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 查询参数一
        /// </summary>
        public string cancelStatus { get; set; }
        /// <summary>
        /// 退货总计数量
        /// </summary>
        public decimal allReturnQty { get; set; }
        /// <summary>
        /// 机构Id
        /// </summary>
        private string _storesyscode;
        /// <summary>
        /// Backed by _storesyscode, declared just above with the doc comment attached to that
        /// private field.
        /// </summary>
        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }
        /// <summary>
        /// 原销售单编号
        /// </summary>
        public string oldSalesNo
        {
            get {
                // Uses an exact, case-sensitive comparison: only "R" selects ReturnSalesNo, while
                // "r", null or any other type returns VoidSalesNo.
                if (SalesType == "R")
                    return this.ReturnSalesNo;
                else
                    return this.VoidSalesNo;
            }                
        }
        /// <summary>
        /// 单张充值卡交易内容
        /// </summary>
        public string RechargeInfo { get; set; }
        /// <summary>
        /// 毛利额（没税）
        /// </summary>
        public decimal profitAmt { get; set; }
        /// <summary>
        /// 未税成本
        /// </summary>
        public decimal unTaxCostAmt { get; set; }
        /// <summary>
        /// 未税销售
        /// </summary>
        public decimal unTaxSalesAmt { get; set; }
        /// <summary>
        /// 销售单状态
        /// S:已确认 W:待支付
        /// </summary>
        public string SaleStatus { get; set; } = "S";
    }
}
