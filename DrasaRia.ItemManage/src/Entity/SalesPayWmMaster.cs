/*
 * Holds one payment line of a sales transaction: the payment method, the amount, the terminal and
 * date, plus upload, delete and sync flags. Most values sit in private backing fields behind plain
 * properties. ChangeFlagName, PayYear and PayMonth derive display values from ChangeFlag and
 * PayDate on every read, so they follow those fields as soon as the fields are set.
 */
using DrasaRia.Common;


namespace DrasaRia.ItemManage.Entity
{
    public class SalesPayWmMaster
    {
        /// <summary>
        /// Value-type fields start at zero, so LineNo, ChangeFlag, PayAmt, IsUpload and IsDelete
        /// read as 0 until set; string fields start null. StoreId is stored in _sellerid.
        /// </summary>
        private string _id;
        private string _sellerid;
        private string _salesid;
        private string _salesno;
        private int _lineno;
        private int _changeflag;
        private string _payid;
        private string _paycode;
        private string _payname;
        private decimal _payamt;
        private string _posid;
        private string _paydate;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _storename;
        /// <summary>
        /// 表体主键
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 店铺主键
        /// </summary>
        public string StoreId
        {
            set { _sellerid = value; }
            get { return _sellerid; }
        }
        /// <summary>
        /// 异动主键
        /// </summary>
        public string SalesId
        {
            set { _salesid = value; }
            get { return _salesid; }
        }
        /// <summary>
        /// 异动号
        /// </summary>
        public string SalesNo
        {
            set { _salesno = value; }
            get { return _salesno; }
        }
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo
        {
            set { _lineno = value; }
            get { return _lineno; }
        }
        /// <summary>
        /// 找零标志
        /// </summary>
        public int ChangeFlag
        {
            set { _changeflag = value; }
            get { return _changeflag; }
        }
        /// <summary>
        /// 付款方式主键
        /// </summary>
        public string PayId
        {
            set { _payid = value; }
            get { return _payid; }
        }
        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string PayCode
        {
            set { _paycode = value; }
            get { return _paycode; }
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayName
        {
            set { _payname = value; }
            get { return _payname; }
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal PayAmt
        {
            set { _payamt = value; }
            get { return _payamt; }
        }

        public string ChangeFlagName
        {
            get
            {
                // Only exactly 1 gives the yes label; 0, negative numbers and any other value give
                // the no label.
                if (ChangeFlag != 1)
                {
                    return "否";
                }
                return "是";
            }
        }

        /// <summary>
        /// 终端主键
        /// </summary>
        public string POSId
        {
            set { _posid = value; }
            get { return _posid; }
        }
        /// <summary>
        /// 交易日期
        /// </summary>
        public string PayDate
        {
            set { _paydate = value; }
            get { return _paydate; }
        }
        /// <summary>
        /// 上传标志
        /// </summary>
        public int IsUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public int IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// 创建人员
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }

        /// <summary>
        /// 支付是否可修改 找零现金和非现金均可修改
        /// </summary>
        public bool IsAllowChange
        {
            // Kept separately from ChangeFlag; neither value is derived from the other here.
            get;
            set;
        }

        /// <summary>
        /// 支付交易号如银联交易号 支付宝交易号微信交易号
        /// </summary>
        public string PayTransId
        { get; set; }

        /// <summary>
        /// 是否已同步
        /// </summary>
        public string IsSyn
        {
            get;
            set;
        }

        /// <summary>
        /// 支付年份
        /// </summary>
        public string PayYear
        {
            get
            {
                // Takes the first four characters of PayDate, so a PayDate shaped YYYY-MM-DD gives
                // YYYY. A null, empty or shorter string gives an empty string, so Substring is
                // never called on too short a value.
                if (!string.IsNullOrEmpty(PayDate) && PayDate.Length >= 4)
                {
                    return PayDate.Substring(0, 4);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 支付月份
        /// </summary>
        public string PayMonth
        {
            get
            {
                // Takes the first seven characters, which for a YYYY-MM-DD PayDate is YYYY-MM; a
                // string under seven characters gives an empty string. Both this and PayYear rely
                // on PayDate starting with a four-digit year followed by a separator.
                if (!string.IsNullOrEmpty(PayDate) && PayDate.Length >= 7)
                {
                    return PayDate.Substring(0, 7);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        //账户类型
        public string SalesType { get; set; }

        /// <summary>
        /// Backed by its own field and independent of StoreId.
        /// </summary>
        public string StoreName
        {
            get
            {
                return _storename;
            }
            set
            {
                _storename = value;
            }
        }

        //备注信息
        public string Remark { get; set; }

        //拉卡拉账户返回的备注
        public string LklRemark
        {
            get; set;
        }

        public string HandoverId
        {
            get; set;
        }
      
    }
}
