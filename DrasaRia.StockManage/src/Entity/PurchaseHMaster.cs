/*
 * Holds the header of a purchase document: store, vendor, dates, totals, settlement figures,
 * approval data and status codes. Most properties store and return a backing field with no checks.
 * The two read-only properties StatusName and DocTypeName turn the numeric Status and the string
 * DocType into display text on each read. Some backing fields are declared near the end of the
 * class, after the properties that use them; C# allows this, and it changes nothing at run time.
 */
namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// The detail lines are not held here; PurchaseCommMaster groups this header with its lines.
    /// </summary>
    public class PurchaseHMaster
    {
            private string _id;
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
            /// <summary>
            /// This backing field carries a seller name but stores StoreId.
            /// </summary>
            private string _sellerid;
        /// <summary>
        /// 商家ID
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
            private string _storecode;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName{get; set;}
            /// <summary>
            /// PurchaseCode is stored as given; nothing in this class generates or checks it.
            /// </summary>
            private string _purchasecode;
        /// <summary>
        /// 进货单号
        /// </summary>
        public string PurchaseCode
        {
            get { return _purchasecode; }
            set { _purchasecode = value; }
        }
            private string _purchasetype;
        /// <summary>
        /// 进货类型
        /// </summary>
        public string PurchaseType
        {
            get { return _purchasetype; }
            set { _purchasetype = value; }
        }

        /// <summary>
        /// 进货类型名称
        /// </summary>
        public string PurchaseTypeName
        {
            // Reads _purchaseTypeName, which is declared near the end of the class. It is set on
            // its own and not derived from PurchaseType.
            get { return _purchaseTypeName; }
            set { _purchaseTypeName = value; }
        }
            private string _purchasedate;
        /// <summary>
        /// 进货日期
        /// </summary>
        public string PurchaseDate
        {
            get { return _purchasedate; }
            set { _purchasedate = value; }
        }
            /// <summary>
            /// Stored as given and not summed from the detail lines.
            /// </summary>
            private decimal _purchasettlamt;
        /// <summary>
        /// 进货合计支付金额
        /// </summary>
        public decimal PurchaseTTLAmt
        {
            get { return _purchasettlamt; }
            set { _purchasettlamt = value; }
        }
        /// <summary>
        /// 结算状态(0未结，1已结算),默认0
        /// </summary>
        public int SettleStatus
        {
            // The backing field is an int, so a new header starts with SettleStatus 0, which
            // matches the default described above.
            get { return _settleStatus; }
            set { _settleStatus = value; }
        }

        /// <summary>
        /// 结算应付金额
        /// </summary>
        public decimal SettleTtlPayAmt
        {
            // The two settlement amounts start at 0 and are not derived from PurchaseTTLAmt.
            get { return _settleTtlPayAmt; }
            set { _settleTtlPayAmt = value; }
        }

        /// <summary>
        /// 结算代金券
        /// </summary>
        public decimal SettleTtlFreeAmt
        {
            get { return _settleTtlFreeAmt; }
            set { _settleTtlFreeAmt = value; }
        }
            /// <summary>
            /// The property name starts with a lower-case letter; code that binds by property name
            /// must use handlerBy exactly.
            /// </summary>
            private string _handlerby;
        /// <summary>
        /// 经手人
        /// </summary>
        public string handlerBy
        {
            get { return _handlerby; }
            set { _handlerby = value; }
        }
            private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
            /// <summary>
            /// StatusName below reads this value, so changing Status changes the text returned by
            /// the next StatusName read.
            /// </summary>
            private int _status;
        /// <summary>
        /// 单据状态(0-未审核，1-已审核)
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Has no setter and nothing is cached. Status 0 gives 未审核, 1 gives 已审核, and any other
        /// value, such as 2 or -1, gives an empty string.
        /// </summary>
        public string StatusName
        {
            get
            {
                if (Status == 0) return "未审核";
                if (Status == 1) return "已审核";

                return "";  
            }
        }
            /// <summary>
            /// TransId and TransCode are plain pass-through values that no other member of the
            /// class reads.
            /// </summary>
            private string _transid;
        public string TransId
        {
            get { return _transid; }
            set { _transid = value; }
        }
            private string _transcode;
        public string TransCode
        {
            get { return _transcode; }
            set { _transcode = value; }
        }
            private string _vendorid;
        /// <summary>
        /// 供应商id
        /// </summary>
        public string VendorId
        {
            get { return _vendorid; }
            set { _vendorid = value; }
        }
            /// <summary>
            /// VendorCode, VendorId and VendorName below are stored separately, and nothing keeps
            /// them in step.
            /// </summary>
            private string _vendorcode;
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string VendorCode
        {
            get { return _vendorcode; }
            set { _vendorcode = value; }
        }
            /// <summary>
            /// Held as a string, so the exact text decides what DocTypeName returns.
            /// </summary>
            private string _doctype;
        /// <summary>
        /// 单据类型(0-未收货，1-部分收货，2-全部收货)
        /// </summary>
        public string DocType
        {
            get { return _doctype; }
            set { _doctype = value; }
        }

        /// <summary>
        /// Compares strings exactly. "0", "1" and "2" map to their labels, while null, " 1" or "3"
        /// give an empty string.
        /// </summary>
        public string DocTypeName
        {
            get
            {
                if (DocType == "0") return "未收货";
                if (DocType == "1") return "部分收货";
                if (DocType == "2") return "全部收货";
                return "";
            }
        }

            /// <summary>
            /// IsDelete is an int flag, and this class does not limit its values.
            /// </summary>
            private int _isdelete;
        /// <summary>
        /// 是否已经作废
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
            private int _isupload;
        /// <summary>
        /// 记录是否已经上传(收发)
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
            /// <summary>
            /// Like the detail line, the header keeps its audit times as unparsed strings.
            /// </summary>
            private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
            private string _createdby;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
            private string _lastupdatetime;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
            private string _lastupdateby;
        /// <summary>
        /// 最后更新人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
            /// <summary>
            /// The approval fields are stored as given; setting Status does not fill in
            /// AprrovedTime or AprrovedBy.
            /// </summary>
            private string _aprrovedtime;
        /// <summary>
        /// 审核时间
        /// </summary>
        public string AprrovedTime
        {
            get { return _aprrovedtime; }
            set { _aprrovedtime = value; }
        }
            private string _aprrovedby;
        /// <summary>
        /// 审核人
        /// </summary>
        public string AprrovedBy
        {
            get { return _aprrovedby; }
            set { _aprrovedby = value; }
        }
            private string _define1;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
            private string _define2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
            private string _define3;
        /// <summary>
        /// 自定义3
        /// </summary>
        public string Define3
        {
            get { return _define3; }
            set { _define3 = value; }
        }
            private string _define4;
        /// <summary>
        /// 自定义4
        /// </summary>
        public string Define4
        {
            get { return _define4; }
            set { _define4 = value; }
        }
            private string _vendorName;
        /// <summary>
        /// 供应商
        /// </summary>
        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; }
        }
            /// <summary>
            /// CreatedName and AprrovedName are kept apart from CreatedBy and AprrovedBy; nothing
            /// copies values between the two pairs.
            /// </summary>
            private string _createdName;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedName
        {
            get { return _createdName; }
            set { _createdName = value; }
        }
            private string _aprrovedName;
        /// <summary>
        /// 审核人
        /// </summary>
        public string AprrovedName
        {
            get { return _aprrovedName; }
            set { _aprrovedName = value; }
        }

            /// <summary>
            /// These fields hold the values for SettleStatus, SettleTtlPayAmt, SettleTtlFreeAmt and
            /// PurchaseTypeName declared above. Their defaults of 0, 0, 0 and null are the starting
            /// values those properties return.
            /// </summary>
            private int _settleStatus;
            private decimal _settleTtlPayAmt;
            private decimal _settleTtlFreeAmt;
            private string _purchaseTypeName;

     
        /// <summary>
        /// 排序的行号
        /// </summary>
        public int? LineNo { get; set; }

        /// <summary>
        /// The class never sets this itself; the caller must set it.
        /// </summary>
        public DataState ObjectState
        {
            get;
            set;
        }
    }
}
