/*
 * Holds one customer grade row as plain properties and adds three read-only display labels worked
 * out from stored codes: the points flag, the new-VIP availability flag and the wholesale price
 * type. Nothing is validated or converted on assignment. Each label is recomputed from its source
 * on every read, so changing the source property changes the label at once. Numeric flags such as
 * isPoint, isDelete and isUpload are Int32, while most other codes are strings.
 */
using System;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 顾客等级实体类
    /// </summary>
    public class CustGradeMaster
    {
        private String _id;
        public String id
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
        private String _gradecode;
        public String gradeCode
        {
            get { return _gradecode; }
            set { _gradecode = value; }
        }
        private String _gradename;
        public String gradeName
        {
            get { return _gradename; }
            set { _gradename = value; }
        }
        private String _discounttype;
        public String discountType
        {
            get { return _discounttype; }
            set { _discounttype = value; }
        }
        private String _discounttypename;
        public String discountTypeName
        {
            get { return _discounttypename; }
            set { _discounttypename = value; }
        }
        /// <summary>
        /// Integer flag read by IspointName. Its default of 0 means a freshly created grade shows
        /// the 否 label until a value is assigned.
        /// </summary>
        private Int32 _ispoint;
        public Int32 isPoint
        {
            get { return _ispoint; }
            set { _ispoint = value; }
        }
        private String _ispointName;
        public String IspointName
        {

            get
            {

                // Only exactly 0 gives 否. Every other value, such as 1, 2 or -1, gives 是.
                if (_ispoint == 0)
                    return "否";
                else
                    return "是";
            }
        }
        /// <summary>
        /// Nullable, so an unset rate stays null rather than reading as 0.
        /// </summary>
        private Decimal? _discountrate;
        public Decimal? discountRate
        {
            get { return _discountrate; }
            set { _discountrate = value; }
        }
        /// <summary>
        /// Int32 flags default to 0 on a new instance, unlike the string flags on other entities in
        /// this namespace.
        /// </summary>
        private Int32 _isdelete;
        public Int32 isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        private Int32 _isupload;
        public Int32 isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        public Int32 lineNo { get; set; }
        private String _createdtime;
        public String createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        private String _createdby;
        public String createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        private String _lastupdatetime;
        public String lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        private String _lastupdateby;
        public String lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public DataState objectState { get; set; }
        public string storeName { get; set; }
        public string deletedTime { get; set; }
        public string isSys { get; set; }
        public string isWxDefault { get; set; }
        /// <summary>
        /// 等级级别(身份码支付的 mappingLevelId 按此匹配)
        /// </summary>
        public string gradeLevel { get; set; }
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// Stored as an int here, while CustItemTimesLedger keeps shardingDB as a string, so values
        /// copied between them need conversion.
        /// </summary>
        public int shardingDB { get; set; }
        /// <summary>
        /// Nullable char compared against the character '0' by usableNewVIPName.
        /// </summary>
        public char? usableNewVIP { get; set; }
        private char _usableNewVIP;
        public string usableNewVIPName
        {
            get
            {
                // Only the character '0' gives 不可用. Null, '1' or any other character falls through
                // to 可用, so an unset value reads as available.
                if (usableNewVIP == '0')
                    return "不可用";
                else
                    return "可用";
            }
        }
        /// <summary>
        /// 批发价类型
        /// </summary>
        public string wholePriceType { get; set; } = "1";

        /// <summary>
        /// 批发价名称
        /// </summary>
        public string wholePriceTypeName
        {
            get
            {
                // Starts empty, so any code outside 1 to 5 returns an empty label.
                string WholePriceTypeName = "";
                // Null and empty are treated like "1", which matches the property's default of
                // "1". The comparisons are exact ordinal matches, so " 2" or "02" yields an empty
                // label. Example: wholePriceType "3" fails the first two tests and returns 批发价3.
                if (string.IsNullOrEmpty(this.wholePriceType) || this.wholePriceType.Equals("1"))
                {
                    WholePriceTypeName = "批发价1";
                }
                else if (this.wholePriceType.Equals("2"))
                {
                    WholePriceTypeName = "批发价2";
                }
                else if (this.wholePriceType.Equals("3"))
                {
                    WholePriceTypeName = "批发价3";
                }
                else if (this.wholePriceType.Equals("4"))
                {
                    WholePriceTypeName = "批发价4";
                }
                else if (this.wholePriceType.Equals("5"))
                {
                    WholePriceTypeName = "批发价5";
                }
                return WholePriceTypeName;
            }
        }
    }
}
