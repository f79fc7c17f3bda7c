using System;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 会员等级
    /// </summary>
    public class CustGradeJosn
    {
        /// <summary>
        /// Every property only wraps its field with no checks, so null, empty or out-of-range codes
        /// pass through unchanged.
        /// </summary>
        private string _id;
        private string _sellerid;
        private string _gradecode;
        private string _gradename;
        private string _discounttype;
        private string _discounttypename;
        /// <summary>
        /// The int flags default to 0 when unset, which is the "no" or "unprocessed" value in each
        /// of their codes.
        /// </summary>
        private int _ispoint;
        /// <summary>
        /// discountRate has no range check, and its meaning depends on discountType; it is stored
        /// whatever that type is.
        /// </summary>
        private decimal _discountrate;
        private int _isdelete;
        private int _isupload;
        private int _isSys;
        /// <summary>
        /// Nullable so a record not yet saved can carry no audit time instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _createdtime;
        private string _createdby;
        private DateTime? _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// A char field defaults to '\0', so an unset value reads as neither '0' nor '1'; the flag
        /// compares as a character, not a number.
        /// </summary>
        private char _usableNewVIP;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 店铺id
        /// </summary>
        public string storeId
        {
            // storeId and issueStoreId share _sellerid, so setting either overwrites the other;
            // whichever is assigned last wins.
            get { return _sellerid; }
            set { _sellerid = value; }
        }
 
        /// <summary>
        /// 店铺id
        /// </summary>
        public string issueStoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        /// <summary>
        /// Code
        /// </summary>
        public string gradeCode
        {
            get { return _gradecode; }
            set { _gradecode = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string gradeName
        {
            get { return _gradename; }
            set { _gradename = value; }
        }
        /// <summary>
        /// 优惠方式：1:不享受会员价 2:整单打折 3:整单金额扣费
        /// </summary>
        public string discountType
        {
            // discountType is a string code ("1", "2", "3"), so comparisons must use strings, not
            // the numeric values.
            get { return _discounttype; }
            set { _discounttype = value; }
        }
        /// <summary>
        /// 优惠方式名称
        /// </summary>
        public string discountTypeName
        {
            get { return _discounttypename; }
            set { _discounttypename = value; }
        }


        
        /// <summary>
        /// 是否赠送会员积分：0 否 1 是
        /// </summary>
        public int isPoint
        {
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal discountRate
        {
            get { return _discountrate; }
            set { _discountrate = value; }
        }
        /// <summary>
        /// 是否删除：0 否 1 是
        /// </summary>
        public int isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 上传状态：0:未处理 1:已发送 2:已上传 
        /// </summary>
        public int isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 是否为系统生成：0:个性 1:系统
        /// </summary>
        public int isSys
        {
            get { return _isSys; }
            set { _isSys = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        /// <summary>
        /// 创建者
        /// </summary>
        public string createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime? lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 最后更新者
        /// </summary>
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        /// <summary>
        /// 启用新VIP会员标识 0否 (params表)1启用
        /// </summary>
        public char usableNewVIP
        {
            get { return _usableNewVIP; }
            set { _usableNewVIP = value; }
        }
    }

    /// <summary>
    /// The explicit values keep each method's number fixed if members are reordered or code stores
    /// the number.
    /// </summary>
    public enum HttpOperate
    {
        GET = 0,
        POST = 1,
        PUT = 2,
        DELETE = 3,
        // The names the appointment and advance-order calls give: post sends the batch delete,
        // Delete and UpdateOrCancel are their own operations.
        post = POST,
        Delete = DELETE,
        UpdateOrCancel = 4,
        // The names the member, grade, deposit, appointment and unit calls give: adding and
        // creating post, updating puts, the label list (NONE) is the query.
        Add = POST,
        Create = POST,
        Post = POST,
        Update = PUT,
        NONE = GET
    }
}
