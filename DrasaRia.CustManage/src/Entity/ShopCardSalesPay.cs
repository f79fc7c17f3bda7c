/*
 * Defines request and response records for stored-value card sales, payment lines, prepaid cards
 * and their ledgers, a member lookup result, self-service machine messages, a bill submission with
 * its reply, and a login token. Most types only store values. The logic lives in read-only
 * properties that turn stored codes into labels or flags on each read: SalesPaycashMaster derives
 * year, month, change, online-pay and points values, PerCardData builds a validity range, and
 * PreCardLedgerData names the transaction type. Paging counts and many amounts are kept as
 * strings, so numeric use needs parsing outside these classes. Several types, such as
 * ReturnCustCashsalesPayMaster and ReturnSYLANIXCustMaster, only nest other records.
 */
using System;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 储值卡销售支付
    /// </summary>
    public class ShopCardSalesPay
    { 
         public string id { get; set; }
        /// <summary>
        /// 店铺Id
        /// </summary>
         public string storeId { get; set; }
         public string salesId { get; set; }
         public string storeName { get; set; }
         public string salesNo { get; set; }
         /// <summary>
         /// A nullable decimal here, while SalesPaycashMaster keeps ChangeFlag as an int, so
         /// copying between the two needs a conversion and a rule for null.
         /// </summary>
         public Decimal? changeFlag { get; set; }
         public string payId { get; set; }
         public string payCode { get; set; }
         public string payName { get; set; }
         public Decimal? payAmt { get; set; }
         public string pOSId { get; set; }
         /// <summary>
         /// payDate, payYear and payMonth are three separate settable strings here. Unlike
         /// SalesPaycashMaster, nothing derives the year or month from the date, so the three can
         /// disagree.
         /// </summary>
         public string payDate { get; set; }
         /// <summary>
         /// A nullable int here, while SalesPaycashMaster.IsUpload is a string, so the same flag
         /// takes different forms in the two records.
         /// </summary>
         public int? isUpload { get; set; }
         public string createdTime { get; set; }
         public string createdBy { get; set; }
         public string payTransId { get; set; }
         public string payYear { get; set; }
         public string payMonth { get; set; }
         public string salesType { get; set; }
         public string remark { get; set; }
         public string lklRemark { get; set; }
         public string handoverId { get; set; }
         public string define1 { get; set; }
         public string define2 { get; set; }
         public string salesTypeName { get; set; }
         /// <summary>
         /// A nullable int that starts at 0 rather than null; SalesPaycashMaster holds the same
         /// kind of flag as the string "0".
         /// </summary>
         public int? allowPoint { get; set; } = 0;

         public string cashierId { get; set; }

         public string cashierCode { get; set; }

         public string cashierName { get; set; }
        public string storeSysCode { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string mobileNo { get; set; }
    }
    /// <summary>
    /// 会员预充值回款
    /// </summary>
    public class ReturnBuyPreCardMaster
    {
        /// <summary>
        /// 付款方式
        /// </summary>
        public SalesPayMaster posSalespay { get; set; }

    }

    /// <summary>
    /// Wraps a single SalesPaycashMaster under salesPay, which stays null until assigned.
    /// </summary>
    public class ReturnCustCashsalesPayMaster
    {
       public SalesPaycashMaster salesPay { get; set; }
    }

    #region 付款方式人工补录
    /// <summary>
    /// Payment line record. Most members sit over private fields and behave like auto-properties.
    /// PayYear, PayMonth, ChangeFlagName, IsOnlinePay, IsAllowPoint and AllowPointName have no
    /// setters and are recomputed from other members on every read.
    /// </summary>
    public class SalesPaycashMaster
    {
        private System.String _id;     
        public System.String Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private System.String _sellerid;
        /// <summary>
        /// StoreId reads and writes _sellerid; the field name differs from the property, and no
        /// other member uses that field.
        /// </summary>
        public System.String StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        private System.String _storecode;
        public System.String StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }
        private System.String _salesid;
        public System.String SalesId
        {
            get { return _salesid; }
            set { _salesid = value; }
        }
        private System.String _salesno;
        public System.String SalesNo
        {
            get { return _salesno; }
            set { _salesno = value; }
        }
        private Int32 _lineno;
        public Int32 LineNo
        {
            get { return _lineno; }
            set { _lineno = value; }
        }
        /// <summary>
        /// A plain int that reads 0 when unset; ChangeFlagName treats only the value 1 as a change
        /// line.
        /// </summary>
        private Int32 _changeflag;
        public Int32 ChangeFlag
        {
            get { return _changeflag; }
            set { _changeflag = value; }
        }
        private System.String _payid;
        public System.String PayId
        {
            get { return _payid; }
            set { _payid = value; }
        }
        private System.String _paycode;
        public System.String PayCode
        {
            get { return _paycode; }
            set { _paycode = value; }
        }
        private System.String _payname;
        public System.String PayName
        {
            get { return _payname; }
            set { _payname = value; }
        }
        private Decimal _payamt;
        public Decimal PayAmt
        {
            get { return _payamt; }
            set { _payamt = value; }
        }
        /// <summary>
        /// 找补标记(用于简化前端判断)
        /// </summary>
        public string ChangeFlagName
        {
            get
            {
                // Only exactly 1 gives 是 (yes); 0, 2 or a negative value all give 否 (no).
                if (this.ChangeFlag == 1)
                {
                    return "是";
                }
                else
                {
                    return "否";
                }
            }
        }
        private System.String _posid;
        public System.String POSId
        {
            get { return _posid; }
            set { _posid = value; }
        }
        private System.String _paydate;
        public System.String PayDate
        {
            get { return _paydate; }
            set { _paydate = value; }
        }
        private System.String _isupload;
        public System.String IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        private System.String _createdtime;
        public System.String CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        private System.String _createdby;
        public System.String CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 是否允许找补
        /// </summary>
        public bool IsAllowChange { get; set; }

        public string PayTransId { get; set; }
        public string IsSyn { get; set; }
        /// <summary>
        /// Derived from PayDate on each read and not settable, so it changes only when PayDate
        /// changes.
        /// </summary>
        public string PayYear
        {
            get
            {
                // Needs at least four characters. A PayDate shaped like yyyy-MM-dd yields its yyyy
                // part, while null, "" or a three-character value return String.Empty instead of
                // letting Substring throw.
                if (!String.IsNullOrEmpty(this.PayDate) && this.PayDate.Length >= 4)
                    return this.PayDate.Substring(0, 4);
                else
                    return String.Empty;
            }
        }

        public string PayMonth
        {
            get
            {

                // Takes the first seven characters, so a yyyy-MM-dd PayDate gives yyyy-MM,
                // separator included, rather than a bare month number; anything shorter than seven
                // characters gives String.Empty.
                if (!String.IsNullOrEmpty(this.PayDate) && this.PayDate.Length >= 7)
                    return this.PayDate.Substring(0, 7);
                else
                    return String.Empty;
            }
        }

        public string SalesType { get; set; }
        private System.String _storename ;
        public System.String StoreName
        {
            get { return _storename; }
            set { _storename = value; }
        }
        public string Remark { get; set; }
        public string LklRemark { get; set; }

        /// <summary>
        /// 收银交班Id
        /// </summary>
        public string HandoverId { get; set; }
        public string Define1 { get; set; }
        public string Define2 { get; set; }
        /// <summary>
        /// 销售类型名称:Retail零售;Exchange换货;ReturnGoods退货
        /// </summary>       
        public string SalesTypeName { get; set; }
        /// <summary>
        /// 客户支付的收银员Id
        /// </summary>
        private System.String _cashierid;
        public System.String CashierId
        {
            get { return _cashierid; }
            set { _cashierid = value; }
        }
        /// <summary>
        /// 客户支付的收银员Code
        /// </summary>
        private System.String _cashiercode;
        public System.String CashierCode
        {
            get { return _cashiercode; }
            set { _cashiercode = value; }
        }
        /// <summary>
        /// 客户支付的收银员名称
        /// </summary>
        private System.String _cashiername;
        public System.String CashierName
        {
            get { return _cashiername; }
            set { _cashiername = value; }
        }

        private string _storesyscode;
        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        /// Starts as "0", so a new payment line reads as not online until some other value is
        /// stored.
        /// </summary>
        public string OnlinePay { get; set; } = "0";

        public bool IsOnlinePay
        {
            get {
                // Any non-empty value other than "0" counts as online, for example "1", "true" or
                // " 0" with a space. Null and "" count as offline. Equals here is an exact ordinal
                // match.
                if (!string.IsNullOrEmpty(this.OnlinePay) && !this.OnlinePay.Equals("0"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Starts as "0", so IsAllowPoint reads false on a new instance.
        /// </summary>
        public string AllowPoint { get; set; } = "0";

        public bool IsAllowPoint
        {
            get {
                // Stricter than IsOnlinePay: only the exact text "1" gives true, so "2" or "true"
                // gives false here even though IsOnlinePay would accept them.
                return AllowPoint == "1" ? true : false;
            }
        }
        public string AllowPointName
        {
            get {
                // Uses the same "1" test as IsAllowPoint, so the label always matches the flag.
                return AllowPoint == "1" ? "支付方式允许积分" : "支付方式不允许积分";
            }
        }

        public string mobileNo
        {
            get;
            set;
        }
    }
    #endregion

    /// <summary>
    /// 会员Mast
    /// </summary>
    public class ReturnSYLANIXCustMaster
    {
        public string msg { get; set; }  //  操作信息
        public string code { get; set; }  //  错误代码
        public string errorCode { get; set; } //   错误代码
        /// <summary>
        /// 会员信息
        /// </summary>
        public SYLANIXCustData data { get; set; }
    }

    /// <summary>
    /// Holds the member list under data; it is null until assigned, as is the list itself.
    /// </summary>
    public class SYLANIXCustData
    {
        /// <summary>
        /// 会员信息
        /// </summary>
        public List<SYLANIXCustInfo> custInfoList { get; set; }
    }

    /// <summary>
    /// Member entry in which everything but lineNo is text, so points, recharge totals, discount
    /// rate and dates are not checked here and need parsing before arithmetic or comparison.
    /// </summary>
    public class SYLANIXCustInfo {
        public string custName { get; set; }
        public string custTel { get; set; }
        public string password { get; set; }
        public string status { get; set; }
        public string custCode { get; set; }
        public string custMobile { get; set; }
        public string storeName { get; set; }
        public string storeId { get; set; }
        public string id { get; set; }
        public string gradeName { get; set; }
        public string sex { get; set; }
        public string birthDay { get; set; }
        public string discountType { get; set; }
        public string discountRate { get; set; }
        public string discountTypeName { get; set; }
        public string discountTypeNam { get; set; }
        public string ttlpoints { get; set; }
        public string ttlrecharge { get; set; }
        public string memberStartDate { get; set; }
        public string memberEndDate { get; set; }
        public string isPoint { get; set; }
        public string storeSysCode { get; set; }
        public string issueStoreId { get; set; }
        /// <summary>
        /// An int that reads 0 when unset, unlike the text fields around it.
        /// </summary>
        public int lineNo { get; set; }
    }


    /// <summary>
    /// 用户持卡列表H(AfterAPI)
    /// </summary>
    public class ReturnPerCardHMaster
    {
        /// <summary>
        /// Paging values are text. records and content are both lists of PerCardHData with nothing
        /// linking them, so a reader has to check which one was filled.
        /// </summary>
        public string total { get; set; }
        public string size { get; set; }
        public string pages { get; set; }
        public string current { get; set; }
        public List<PerCardHData> records { get; set; }
        public List<PerCardHData> content { get; set; }

    }
    public class PerCardHData
    {
        public string id { get; set; }
        public string cardName { get; set; }
        public string cardParPrice { get; set; }
        public string cardSalesPrice { get; set; }
        public string cardStartDate { get; set; }
        public string cardEndDate { get; set; }
    }

    /// <summary>
    /// 用户持卡列表
    /// </summary>
    public class ReturnPerCardMaster
    {
        /// <summary>
        /// Same text paging fields as ReturnPerCardHMaster, but with only the records list.
        /// </summary>
        public string total { get; set; }
        public string size { get; set; }
        public string pages { get; set; }
        public string current { get; set; }
        public List<PerCardData> records { get; set; }

    }
    public class PerCardData
    {
        public string id { get; set; }
        public string prepaidId { get; set; }
        public string prepaidNo { get; set; }
        public string initAmt { get; set; }
        public string balanceAmt { get; set; }
        public string cardName { get; set; }
        public string makeData { get; set; }
        public string cardParPrice { get; set; }
        public string cardSalesPrice { get; set; }
        public string cardStartDate { get; set; }
        public string cardEndDate { get; set; }

        /// <summary>
        /// Builds a display range from the two date strings on each read, testing each with
        /// string.IsNullOrEmpty. A start alone gives 不限制 (unlimited), an end alone gives "/" plus
        /// the end, both give start + "/" + end, and neither gives 不限制 again. For example, start
        /// "S" with end "E" gives "S/E", and an empty start with end "E" gives "/E".
        /// </summary>
        public string ValidDate
        {
            get {              
                if (cardStartDate != null && !string.IsNullOrEmpty(cardStartDate) && (cardEndDate == null || string.IsNullOrEmpty(cardEndDate)))
                {
                    return "不限制";
                }
                if ((cardEndDate != null && !string.IsNullOrEmpty(cardEndDate)) &&  (cardStartDate == null || string.IsNullOrEmpty(cardStartDate)))
                {
                    return "/" + cardEndDate;
                }
                if (cardStartDate != null && !string.IsNullOrEmpty(cardStartDate) && (cardEndDate != null && !string.IsNullOrEmpty(cardEndDate)))
                {
                    return cardStartDate + "/" + cardEndDate;
                }
                return "不限制";
            }
        }
        
        /// <summary>
        /// Holds a System.Drawing.Image, which implements IDisposable; this class never disposes
        /// it, so whoever sets or replaces it is responsible for releasing it.
        /// </summary>
        public System.Drawing.Image actImage { get; set; }

        /// <summary>
        /// A plain bool that reads false on a new instance; nothing in this class sets or reads it.
        /// </summary>
        public bool check { get; set; }
        public string consumptionAmt { get; set; }
        public List<posPrecardcateList> posPrecardcateList { get; set; }
        public string prepaidPassEncryption { get; set; }
        public string isAdjustPrice { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// 预充值卡的商品类型集合
    /// </summary>
    public class posPrecardcateList
    {
        public string cateCode { get; set; }
        public string cateName { get; set; }

    }

    /// <summary>
    /// 预充值卡流水
    /// </summary>
    public class ReturnPreCardLedgerMaster
    {
        public string total { get; set; }
        public string size { get; set; }
        public string pages { get; set; }
        public string current { get; set; }
        public List<PreCardLedgerData> records { get; set; }
        /// <summary>
        /// records holds PreCardLedgerData while content holds posPrecardledger, a different type,
        /// so the two lists cannot be swapped for one another.
        /// </summary>
        public List<posPrecardledger> content { get; set; }
    }

    public class PreCardLedgerData
    {
        public int seq { get; set; }
        public string id { get; set; }
        /// <summary>
        /// 预充值卡ID
        /// </summary>
        public string prepaidId { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string prepaidNo { get; set; }
        /// <summary>
        /// 卡名称
        /// </summary>
        public string prepaidName { get; set; }
        /// <summary>
        /// 销售日期
        /// </summary>
        public string salesDate { get; set; }
        /// <summary>
        /// 销售时间
        /// </summary>
        public string salesTime { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public string salesAmt { get; set; }
        /// <summary>
        /// 交易后余额
        /// </summary>
        public string ttlBeforeAmt { get; set; }
        /// <summary>
        /// 交易类型(B购买;U消费)
        /// </summary>
        public string transType { get; set; }
        /// <summary>
        /// Computed from transType on each read. "U" or "u" gives 消费 (consume), because the compare
        /// ignores case. Every other value, including "B", "" and null, gives 购买 (purchase).
        /// </summary>
        public string transTypeName
        {
            get
            {
                if (this.transType != null && string.Compare(this.transType, "U", true) == 0)
                {
                    return "消费";
                }
                else
                {
                    return "购买";
                }
            }
        }
        /// <summary>
        /// 客户代码
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 消费金额
        /// </summary>
        public string consumptionAmt { get; set; }

    }

    /// <summary>
    /// 使用接口之前的请求加密
    /// </summary>
    public class SelfHelpApi
    {
        /// <summary>
        /// Result envelope whose data is a single string, so any structured payload inside it must
        /// be parsed by the caller.
        /// </summary>
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
    }


    public class ReturnMachinelogo
    {
        public string storelogo { get; set; }
        public string stroeName { get; set; }
        public string key { get; set; }
        public string fixedValue { get; set; }
    }

    public class Machinelogo
    {
        public string storelogo { get; set; }
        public string stime { get; set; }
        public string encryption { get; set; }
        public string fixedValue { get; set; }

        /// <summary>
        /// Carried alongside stime, encryption and fixedValue as plain text; this class does not
        /// compute or verify it.
        /// </summary>
        public string sign { get; set; }
    }

    /// <summary>
    /// Order payload holding an item list, with total, sale time, payment type and member reference
    /// all as strings.
    /// </summary>
    public class Encryption
    {
        public List<goodsInfos> goodsInfo { get; set; }

        public string total { get; set; }
        public string saletime { get; set; }
        public string payType { get; set; }
        public string openid { get; set; }
        public string automatic { get; set; }
        public string member { get; set; }
        public string oSn { get; set; }
    }

    public class goodsInfos
    {
        public string productName { get; set; }
        public string barcode { get; set; }
        public string products { get; set; }
        public string commodity { get; set; }
    }

    /// <summary>
    /// 机器开始关门
    /// </summary>
    public class Machineopendoor
    {
        public string type { get; set; }
        public string time { get; set; }
    }

    #region 会员预购归集单接口信息
    /// <summary>
    /// Bill submission made of one main header, a list of payment lines and a list of item lines;
    /// both lists are null until assigned.
    /// </summary>
    public class TTLrequest
    {
        public bool isAutoCreateRetailSet { get; set; }

        public TTLMain main { get; set; }

        public List<TTLpaysubs> paysubs { get; set; }

        public List<TTLsubs> subs { get; set; }

    }

    public class TTLMain
    {
        public string billsOutsideId { get; set; }
        public string dataSource { get; set; }
        public string refBillsId { get; set; }
        public string refRetailSetBillsId { get; set; }
        public string saleDate { get; set; }
        public string setdepotId { get; set; }
        /// <summary>
        /// The only non-string field in the header; it reads 0 when never set.
        /// </summary>
        public int systemType { get; set; }
        public string vipId { get; set; }

    }

    public class TTLpaysubs
    {
        public string payId { get; set; }
        /// <summary>
        /// Nothing here checks that paySums across all paysubs adds up to the item totals in subs.
        /// </summary>
        public decimal paySums { get; set; }

    }

    public class TTLsubs
    {
        /// <summary>
        /// accNums, accSprice and accSums are stored independently; nothing computes accSums from
        /// the other two, so whoever fills them must keep them consistent.
        /// </summary>
        public decimal accNums { get; set; }
        public decimal accSprice { get; set; }
        public decimal accSums { get; set; }
        public string clothingId { get; set; }
        public string refBillsubId { get; set; }
        public int saleType { get; set; }
        /// <summary>
        /// depotSendNums is a decimal while organSendNums is an int, so a fractional quantity fits
        /// only the first.
        /// </summary>
        public decimal depotSendNums { get; set; }
        public int organSendNums { get; set; }

    }

    /// <summary>
    /// Reply to a bill submission that carries billsOutsideId next to billsId, with code, status
    /// and msg all as text.
    /// </summary>
    public class ReturnBills
    {
        public string billsId { get; set; }
        public string billsOutsideId { get; set; }
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
        public string msgId { get; set; }
        public string status { get; set; }
    }
    #endregion

    #region 获取登录访问接口token
    /// <summary>
    /// Login result holding the token together with user, company, branch, database and service
    /// address details, all as strings.
    /// </summary>
    public class ReturnToken
    {
        public string token { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string companyId { get; set; }
        public string companyName { get; set; }
        public string dbName { get; set; }
        public string serviceUrl { get; set; }
        public string language { get; set; }
        public string appType { get; set; }
        public string userKey { get; set; }
        public string userType { get; set; }
        public string branchId { get; set; }
        public string userIconUrl { get; set; }
        public string adminType { get; set; }

    }
    #endregion
}
