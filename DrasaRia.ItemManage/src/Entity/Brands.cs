/*
 * Brand records in two shapes. BrandsMaster wraps private fields in properties and adds Seq,
 * LineNo, ObjectState and pyCode. BrandsMasterApi holds the same brand data as lower-camel
 * auto-properties and adds sysUpdateTime and shardingDB as strings, but has no upload flag, Seq or
 * LineNo. Neither class converts to the other, and their pinyin members differ in case (pyCode
 * versus pycode).
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 品牌
    /// </summary>
    [Serializable]
    public class BrandsMaster
    {
        #region Private Members

        /// <summary>
        /// The int flags default to 0, which the property comments define as "no", so a new
        /// BrandsMaster starts not uploaded, not deleted and not a system brand.
        /// </summary>
        private string _id;
        private string _storeId;
        private string _brandcode;
        private string _brandname;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private int _isSys;
        private int _seq;
       

        #endregion

        #region Default ( Empty ) Class Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public BrandsMaster()
        {
        }

        #endregion
        /// <summary>
        /// 排序
        /// </summary>
        public int Seq
        {
            // Sort order as an int. An unset value is 0, which ties with every other unset brand.
            get { return _seq; }
            set { _seq = value; }
        }
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店id
        /// </summary>
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        /// <summary>
        /// 编码
        /// </summary>
        public string BrandCode
        {
            get { return _brandcode; }
            set { _brandcode = value; }
        }
        /// <summary>
        /// 品牌名
        /// </summary>
        public string BrandName
        {
            get { return _brandname; }
            set { _brandname = value; }
        }
        /// <summary>
        /// 是否上传 1是 0否
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 是否删除 1是 0否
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
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 是否系统 1是 0否
        /// </summary>
        public int IsSys
        {
            get { return _isSys; }
            set { _isSys = value; }
        }
        /// <summary>
        /// LineNo, ObjectState and pyCode are auto-properties with no backing field in the private
        /// region above.
        /// </summary>
        public int LineNo { set; get; }
        public DataState ObjectState { get; set; }
        public string pyCode { get; set; }
       
    }
    /// <summary>
    /// Brand record with lower-camel member names. Its flags are ints like BrandsMaster's, but its
    /// sharding and system-update members are strings.
    /// </summary>
    public class BrandsMasterApi
    {
        /// <summary>
        /// 是否系统 1是 0否
        /// </summary>
        public int isSys { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        /// <summary>
        /// 是否删除 1是 0否
        /// </summary>
        public int isDelete { get; set; }
        public string brandCode { get; set; }
        public string brandName { get; set; }
        public string pycode { get; set; }
        public string id { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// shardingDB and sysUpdateTime are strings here, so any numeric or date meaning has to be
        /// parsed by the caller.
        /// </summary>
        public string shardingDB { get; set; }
    }
}
