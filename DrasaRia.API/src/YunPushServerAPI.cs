/*
 * Defines two data holders for screen display content. YunScreenPoster is one media entry with its
 * location, name, sort value and audit fields, and ScreenJson is a set of display settings. Both
 * are pass-through property bags with no logic, so each property returns exactly what was last
 * assigned, or its default.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 云端图片实体类
    /// </summary>
    public class YunScreenPoster
    {
        #region Model
        private string _id;
        private string _storeid;
        private string _advertid;
        private string _materialurl;
        private string _materialname;
        /// <summary>
        /// _materialsortno is a string, so ordering by it compares characters: "10" sorts before
        /// "9". When numeric order matters, parse the value before sorting.
        /// </summary>
        private string _materialsortno;
        /// <summary>
        /// _isdelete and _shardingdb are int?, so a missing value stays null rather than reading as
        /// 0. A test such as isDelete == 1 evaluates to false when the value is null.
        /// </summary>
        private int? _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _sysupdatetime;
        private int? _shardingdb;
        private string _adverttype;
        /// <summary>
        /// _attributejson holds JSON as raw text. The class neither parses nor validates it, so
        /// malformed text is stored without error.
        /// </summary>
        private string _attributejson;
        /// <summary>
        /// 主键
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }
        /// <summary>
        /// 广告ID
        /// </summary>
        public string advertId
        {
            set { _advertid = value; }
            get { return _advertid; }
        }
        /// <summary>
        /// 资源连接
        /// </summary>
        public string materialUrl
        {
            set { _materialurl = value; }
            get { return _materialurl; }
        }
        /// <summary>
        /// 资源名称
        /// </summary>
        public string materialName
        {
            set { _materialname = value; }
            get { return _materialname; }
        }
        /// <summary>
        /// 资源排序号
        /// </summary>
        public string materialSortNo
        {
            set { _materialsortno = value; }
            get { return _materialsortno; }
        }
        /// <summary>
        /// 删除状态
        /// </summary>
        public int? isDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string lastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        /// <summary>
        /// 同步
        /// </summary>
        public string sysUpdateTime
        {
            set { _sysupdatetime = value; }
            get { return _sysupdatetime; }
        }
        /// <summary>
        /// 分库
        /// </summary>
        public int? shardingDB
        {
            set { _shardingdb = value; }
            get { return _shardingdb; }
        }
        public string advertType
        {
            set { _adverttype = value; }
            get { return _adverttype; }
        }
        public string attributeJson
        {
            set { _attributejson = value; }
            get { return _attributejson; }
        }
        #endregion Model
    }

    public class ScreenJson
    {
        /// <summary>
        /// Every setting in this class is a string, so any numeric or on/off meaning has to be
        /// parsed by the caller. The caller must also handle null or unexpected text.
        /// </summary>
        public string openTwoScreen
        {
            get;
            set;
        }
        public string playWaitTime
        {
            get;
            set;
        }
        public string secondScreenType
        {
            get;
            set;
        }
        public string weiComeTitle
        {
            get;
            set;
        }
        public string playPicOrRadio
        {
            get;
            set;
        }
        public string screenCustHidden
        {
            get;
            set;
        }
        public string  secondShowCustAmt
        {
            get;
            set;
        }
        public string closeFuPintItemImg
        {
            get;
            set;
        }
        public string isShowItems
        {
            get;
            set;
        }
        public string closeItemTtlAmt
        {
            get;
            set;
        }
        public string imgFullScreen
        {
            get;
            set;
        }
        /// <summary>
        /// Listing set before get changes nothing; this property behaves like the others.
        /// </summary>
        public string openDisplayWeight
        {
            set;
            get;
        }
        public string showPayCode
        {
            get;
            set;
        }
        
    }
}
