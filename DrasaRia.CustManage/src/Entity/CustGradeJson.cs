/*
 * Customer grade record with its code, name, discount type and rate, points flag, and sync and
 * audit fields. Most properties wrap their own private field without checks. storeId and
 * issueStoreId share one field, so they always hold the same value. wholePriceType is the only
 * auto-property and starts as "1" on every new instance.
 */
namespace DrasaRia.CustManage.Entity
{
    //会员等级
    public class CustGradeJson
    {

        //会员等级管理
        #region 构造实体
        private string _id;
        /// <summary>
        /// _sellerid is the single backing field for both storeId and issueStoreId.
        /// </summary>
        private string _sellerid;
        private string _gradecode;
        private string _gradename;
        private string _discounttype;
        private string _discounttypename;
        /// <summary>
        /// _ispoint, _isdelete, _isupload and _isSys are ints that default to 0, and _discountrate
        /// is a decimal that defaults to 0.
        /// </summary>
        private int _ispoint;
        private decimal _discountrate;
        private int _isdelete;
        private int _isupload;
        private int _isSys;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        //禁用新会员标识 0:禁止总提示语
        private char _usableNewVIP;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string storeId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        /// <summary>
        /// Reads and writes the same field as storeId, so the last one set wins. Example: setting
        /// storeId to "A" and then issueStoreId to "B" makes both read "B".
        /// </summary>
        public string issueStoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        public string gradeCode
        {
            get { return _gradecode; }
            set { _gradecode = value; }
        }
        public string gradeName
        {
            get { return _gradename; }
            set { _gradename = value; }
        }
        public string discountType
        {
            get { return _discounttype; }
            set { _discounttype = value; }
        }
        public string discountTypeName
        {
            get { return _discounttypename; }
            set { _discounttypename = value; }
        }
        public int isPoint
        {
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        public decimal discountRate
        {
            get { return _discountrate; }
            set { _discountrate = value; }
        }
        public int isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        public int isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        public int isSys
        {
            get { return _isSys; }
            set { _isSys = value; }
        }
        public string createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        public string createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// usableNewVIP is a char, so its unset value is '\0', not the character '0'. A comparison
        /// with '0' does not match a record whose field was never set.
        /// </summary>
        public char usableNewVIP
        {
            get { return _usableNewVIP; }
            set { _usableNewVIP = value; }
        }

        #endregion

        /// <summary>
        /// 折价类别（价格类型）
        /// </summary>
        public string wholePriceType { get; set; } = "1";

    }
}
