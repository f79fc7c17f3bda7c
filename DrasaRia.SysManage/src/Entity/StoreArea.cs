/*
 * Describes one seating area of a store: its codes, name, table count, ordering values, flags,
 * audit strings and an optional address with coordinates. Every member is a get/set wrapper or
 * auto-property with no logic. Values such as ranges and flags are stored exactly as assigned, and
 * this class does no checking on them.
 */
namespace DrasaRia.SysManage.Entity
{
    public class StoreArea
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
      
        private string _storeSysCode;

        /// <summary>
        /// storeSysCode and storeId are two separate store identifiers; setting one does not update
        /// the other.
        /// </summary>
        public string storeSysCode
        {
            get { return _storeSysCode; }
            set { _storeSysCode = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _storeid;

        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 区域名称
        /// </summary>
        private string _areaName;

        public string areaName
        {
            get { return _areaName; }
            set { _areaName = value; }
        }
        /// <summary>
        /// 桌位数
        /// </summary>
        private string _areaCount;

        /// <summary>
        /// tableCount reads and writes _areaCount. It is a string, so a count of 12 is held as "12"
        /// and is never parsed or checked here.
        /// </summary>
        public string tableCount
        {
            get { return _areaCount; }
            set { _areaCount = value; }
        }

        /// <summary>
        /// 区域编码
        /// </summary>
        private string _areaCode;

        public string areaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }

        /// <summary>
        /// 排列顺序(1-15)
        /// </summary>
        private int? _lineNo;

        /// <summary>
        /// The 1-15 range in the field comment is not enforced: the setter accepts any int, or
        /// null.
        /// </summary>
        public int? lineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }
        /// <summary>
        /// 是否默认默认0否1是
        /// </summary>
        public int? status { get; set; }
        /// <summary>
        /// 是否是已经删除
        /// </summary>
        private int _isdelete;

        /// <summary>
        /// isDelete and isUpload are non-nullable ints, so a new instance starts with both at 0,
        /// which the field comment reads as not uploaded.
        /// </summary>
        public int isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 是否已上传(0：未上传)
        /// </summary>
        private int _isupload;

        public int isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;

        /// <summary>
        /// createdTime and lastUpdateTime are strings rather than DateTime, so their format is
        /// whatever was assigned and any comparison between them is textual.
        /// </summary>
        public string createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        private string _createdby;

        public string createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        private string _lastupdatetime;

        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 修改人ID
        /// </summary>
        private string _lastupdateby;

        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 区域地址
        /// </summary>
        private string _address;

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 经度
        /// </summary>
        private decimal? _longitude;

        /// <summary>
        /// longitude and latitude are nullable decimals, so null means no coordinate was set, which
        /// is different from 0.
        /// </summary>
        public decimal? longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// 纬度
        /// </summary>
        private decimal? _latitude;

        public decimal? latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private int? _sortno;

        /// <summary>
        /// sortNo is a second nullable ordering value next to lineNo; this class does not relate
        /// the two.
        /// </summary>
        public int? sortNo
        {
            get { return _sortno; }
            set { _sortno = value; }
        }

    }
}
